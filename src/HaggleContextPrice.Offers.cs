using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class HaggleContextPrice
    {
        /// <summary>
        /// Keeps only the price offers of both sides, newest first.
        /// </summary>
        public static FSharpList<Tuple<int, DomainTypes.HaggleAction>> priceOffers(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) =>
            ListModule.Filter(FSharpFunc<Tuple<int, DomainTypes.HaggleAction>, bool>.FromConverter(t => HaggleAction.isPlayerSuggestedPrice(t.Item2) || HaggleAction.isCustomerSuggestedPrice(t.Item2)), hc);

        /// <summary>
        /// The prices of both sides' offers, oldest first.
        /// </summary>
        public static FSharpList<double> offeredPrices<T>(FSharpList<Tuple<T, DomainTypes.HaggleAction>> hc) =>
            ListModule.Reverse(ListModule.Map(FSharpFunc<DomainTypes.HaggleAction, double>.FromConverter(ha => HaggleAction.getSuggestedPrice(ha)),
                ListModule.Filter(FSharpFunc<DomainTypes.HaggleAction, bool>.FromConverter(ha => HaggleAction.isPlayerSuggestedPrice(ha) || HaggleAction.isCustomerSuggestedPrice(ha)),
                    ListModule.Map(FSharpFunc<Tuple<T, DomainTypes.HaggleAction>, DomainTypes.HaggleAction>.FromConverter(t => t.Item2), hc))));

        public static int timePlayerOffered(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) => ListModule.Length(playerPriceOffers(hc));

        /// <summary>
        /// Number of price offers made by either side; equal to timePlayerOffered when the customer
        /// never countered.
        /// </summary>
        public static int timeOfferedEachOther<T>(FSharpList<Tuple<T, DomainTypes.HaggleAction>> hc) => ListModule.Length(offeredPrices(hc));

        /// <summary>
        /// Number of times the customer nagged for a price.
        /// </summary>
        public static int numCustomerNagging(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) =>
            ListModule.Length(ListModule.Filter(FSharpFunc<Tuple<int, DomainTypes.HaggleAction>, bool>.FromConverter(t => t.Item2.IsCustomerAskForPriceSuggest), hc));

        /// <summary>
        /// The player's newest price, or None when the player never offered.
        /// </summary>
        public static FSharpOption<double> getLastPlayerSuggest(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) => ListModule.TryHead(playerPriceOffers(hc));

        /// <summary>
        /// True when the player has offered a price exactly once.
        /// </summary>
        public static bool isFirstTimePlayerOffered(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) => timePlayerOffered(hc) == 1;
    }
}
