/*
 * Turns a suggested card into the customer's reaction during a haggle. Each public reaction pairs
 * a fixed line key with one of two private helpers. accepting passes the haggle through
 * Haggle.customerSay with that key and then hands the result to Haggle.customerAcceptCard;
 * declining follows the same order but ends in Haggle.customerDeclineCard. The first group takes
 * the card and the haggle together and applies the reaction at once. The second group takes only
 * the card and returns an F# function that waits for the haggle, so a reaction can be chosen
 * before the haggle state it will act on is at hand.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// Holds no state of its own. Its only stored data is the list that tier1Condtions reads from
    /// the startup code.
    /// </summary>
    public static class cardSuggested
    {
        /// <summary>
        /// Each entry in this list is a tuple of four strings. The getter reads the list from the
        /// module's startup code each time and builds nothing itself.
        /// </summary>
        public static FSharpList<Tuple<string, string, string, string>> tier1Condtions
        {
            get
            {
                return StartupCode.NoUmbrellasAllowed.cardSuggested.tier1Condtions;
            }
        }

        /// <summary>The customer says the line and takes the card into what they believe.</summary>
        private static DomainTypes.Haggle accepting(string line, DomainTypes.Card card, DomainTypes.Haggle h) => Haggle.customerAcceptCard(card, Haggle.customerSay(line, h));

        /// <summary>The customer says the line and turns the card down.</summary>
        private static DomainTypes.Haggle declining(string line, DomainTypes.Card card, DomainTypes.Haggle h) => Haggle.customerDeclineCard(card, Haggle.customerSay(line, h));
        public static DomainTypes.Haggle customerAcceptNewCard(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("AcceptNewCard", card, h);
        public static DomainTypes.Haggle customerAcceptNewCardUseless(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("AcceptNewCardUseless", card, h);
        public static DomainTypes.Haggle customerAcceptNewCardSad(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("AcceptNewCardSad", card, h);
        public static DomainTypes.Haggle customerAcceptCorrectedCard(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("AcceptCorrectedCard", card, h);
        public static DomainTypes.Haggle customerAgreeOnCondition(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("AgreeOnCondition", card, h);
        public static DomainTypes.Haggle customerAgreeGladOnCondition(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("AgreeGladOnCondition", card, h);
        public static DomainTypes.Haggle customerAgreeDisappointedOnCondition(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("AgreeDisappointedOnCondition", card, h);
        public static DomainTypes.Haggle customerBeingGreedyOnCondition(DomainTypes.Card card, DomainTypes.Haggle h) => accepting("BeingGreedyOnCondition", card, h);
        /// <summary>
        /// This is the only reaction in the direct group that ends in customerDeclineCard rather
        /// than customerAcceptCard.
        /// </summary>
        public static DomainTypes.Haggle customerDisagreeOnCondition(DomainTypes.Card card, DomainTypes.Haggle h) => declining("DisagreeOnCondition", card, h);

        /// <summary>
        /// FromConverter wraps the lambda as an FSharpFunc, so F# callers can apply the result like
        /// a native curried function. The lambda captures the card, and nothing is said or accepted
        /// until the function is invoked with a haggle. Invoking the same returned function on two
        /// different haggles applies the same card to each.
        /// </summary>
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptRarityGlad(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptRarityGlad", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptRarityIrritated(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptRarityIrritated", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptRarityGreedy(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptRarityGreedy", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptPopularityGlad(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptPopularityGlad", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptPopularityIrritated(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptPopularityIrritated", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptPopularityGreedy(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptPopularityGreedy", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptFakeBrandSign(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptFakeBrandSign", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptFakeBrandYear(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptFakeBrandYear", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptFakeBrandJewel(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptFakeBrandJewel", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptFakeBrandMaterial(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptFakeBrandMaterial", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAcceptFakeBrandText(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => accepting("AcceptFakeBrandText", card, h));
        /// <summary>
        /// From this line to the end, every reaction goes through declining. For example,
        /// customerRejectFake(card).Invoke(h) yields customerDeclineCard(card,
        /// customerSay("RejectFake", h)).
        /// </summary>
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerGetIrritatedAtWrongCard(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("GetIrritatedAtWrongCard", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerGetMadAtWrongCard(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("GetMadAtWrongCard", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerDeclineRarity(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("DeclineRarity", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerDeclinePopularity(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("DeclinePopularity", card, h));
        /// <summary>
        /// This reaction also declines the card, so asking for evidence leaves the card out of what
        /// the customer accepts.
        /// </summary>
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAskForEvidence(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("AskForEvidence", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerRejectFake(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("RejectFake", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerRejectFakeRelavant(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("RejectFakeRelavant", card, h));
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerRejectFakeUnrelevant(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("RejectFakeUnrelevant", card, h));
        /// <summary>
        /// This is the last declining reaction. It follows the same say-then-decline order as the
        /// others, with "AbortFakeBrand" as its line key.
        /// </summary>
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAbortFakeBrand(DomainTypes.Card card) => FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => declining("AbortFakeBrand", card, h));
    }
}
