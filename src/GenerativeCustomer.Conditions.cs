using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class GenerativeCustomer
    {
        /// <summary>
        /// The store shows damage from a broken level of 1 on; a missing level counts as 0.
        /// </summary>
        public static bool storeBroken(DomainTypes.Pawnshop p) => GeneralUtils.getIntGlobalVar0("storeBrokenLevel", p) >= 1;

        /// <summary>
        /// The player is the top reporter ("Report.topReporter" set).
        /// </summary>
        public static bool topReporter(DomainTypes.Pawnshop p) => GeneralUtils.getBoolGlobalVar("Report.topReporter", p);

        /// <summary>
        /// The shop is the most reported one ("Report.topReported" set).
        /// </summary>
        public static bool topReported(DomainTypes.Pawnshop p) => GeneralUtils.getBoolGlobalVar("Report.topReported", p);

        /// <summary>
        /// A badge (an item with the gray_badge card) is on display for the customer to see.
        /// </summary>
        public static bool badgeBadge(DomainTypes.Pawnshop p) =>
            ListModule.Exists(FSharpFunc<FSharpOption<DomainTypes.Display>, bool>.FromConverter(d => d != null && ItemFunctions.hasCard("gray_badge", d.Value.inven.item)), p.display);

        /// <summary>
        /// Five days make a week (as in weekly), so every fifth day is a Friday.
        /// </summary>
        public static bool isFriday(DomainTypes.Pawnshop p) => p.date % 5 == 0;
    }
}
