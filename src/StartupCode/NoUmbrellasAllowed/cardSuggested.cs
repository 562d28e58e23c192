using System;
using Microsoft.FSharp.Collections;

namespace StartupCode.NoUmbrellasAllowed
{
    /// <summary>
    /// Static holder for the tier-one condition table that cardSuggested.tier1Condtions reads.
    /// </summary>
    static class cardSuggested
    {
        /// <summary>
        /// The four tier-one condition cards in the order Condition ranks them: perfect, slightdmg,
        /// fairlydmg, novalue.
        /// </summary>
        internal static readonly FSharpList<Tuple<string, string, string, string>> tier1Condtions = ListModule.OfArray(new[] { Tuple.Create("blue_perfect", "blue_slightdmg", "blue_fairlydmg", "blue_novalue") });
    }
}
