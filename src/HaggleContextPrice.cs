/*
 * Answers questions about the haggling so far by reading a history list of (int, HaggleAction)
 * tuples, whose head these methods treat as the most recent entry. Many queries first cut the
 * history at the nearest price-changing action with takeUntilLastPriceChange, pass the rest
 * through priceOffers and haggleActions, and then match the first two or three actions to spot
 * offer and counter-offer patterns or to compute a midpoint or compromise ratio. Others take only
 * the player's or customer's suggested prices and compare neighbouring values, or walk the whole
 * history until a deciding action appears. The methods hold no state and depend only on the list
 * passed in.
 */
using System;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes.HaggleAction;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using HistoryEntry = System.Tuple<int, VelmeRix.NoUmbrellasAllowed.DomainTypes.HaggleAction>;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class HaggleContextPrice
    {

        /// <summary>
        /// Drops the int of each entry, keeps only player price suggestions and maps them to their
        /// prices; list order is kept, so the head is the player's latest offer and an empty list
        /// means the player has made none.
        /// </summary>
        public static FSharpList<double> playerPriceOffers(FSharpList<HistoryEntry> hc)
        {
            return ListModule.Map(FSharpFunc<DomainTypes.HaggleAction, double>.FromConverter(ha => HaggleAction.getSuggestedPrice(ha)), ListModule.Filter(FSharpFunc<DomainTypes.HaggleAction, bool>.FromConverter(ha => HaggleAction.isPlayerSuggestedPrice(ha)), ListModule.Map(FSharpFunc<HistoryEntry, DomainTypes.HaggleAction>.FromConverter(tup => tup.Item2), hc)));
        }

        /// <summary>
        /// Same projection as playerPriceOffers but for customer suggestions, so the head is the
        /// customer's latest price.
        /// </summary>
        public static FSharpList<double> customerPriceOffers(FSharpList<HistoryEntry> hc)
        {
            return ListModule.Map(FSharpFunc<DomainTypes.HaggleAction, double>.FromConverter(ha => HaggleAction.getSuggestedPrice(ha)), ListModule.Filter(FSharpFunc<DomainTypes.HaggleAction, bool>.FromConverter(ha => HaggleAction.isCustomerSuggestedPrice(ha)), ListModule.Map(FSharpFunc<HistoryEntry, DomainTypes.HaggleAction>.FromConverter(tup => tup.Item2), hc)));
        }

        /// <summary>
        /// Returns the entries before the first price-changing action, counting from the head, and
        /// leaves that action out. With [A; B; Change; C], where only Change is price-changing, the
        /// result is [A; B]. The result is empty when the head itself changes the price or the
        /// input is empty.
        /// </summary>
        public static FSharpList<HistoryEntry> takeUntilLastPriceChange(FSharpList<HistoryEntry> hc)
        {
            // TailOrNull is null only for the empty F# list, so this is the end of the recursion.
            if (hc.TailOrNull == null)
            {
                return FSharpList<HistoryEntry>.Empty;
            }
            if (HaggleAction.isPriceChangingAction(hc.HeadOrDefault.Item2))
            {
                return FSharpList<HistoryEntry>.Empty;
            }
            // Not tail-recursive: the stack grows by one frame for each entry kept.
            return FSharpList<HistoryEntry>.Cons(hc.HeadOrDefault, takeUntilLastPriceChange(hc.TailOrNull));
        }

        /// <summary>
        /// True only when the first action returned by haggleActions is a customer price
        /// suggestion; an empty result gives false.
        /// </summary>
        public static bool isWaitingForPriceResponse(FSharpList<HistoryEntry> hc)
        {
            var ha = HaggleAction.haggleActions(hc);
            if (ha.TailOrNull != null && ha.HeadOrDefault.IsCustomerSuggestPrice)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks only at actions after the latest price change and is true when the player made the
        /// latest suggestion and it directly follows a customer suggestion.
        /// </summary>
        public static bool isCounterSuggestFromPlayer(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if(priceOffers.TailOrNull != null)
            {
                if(priceOffers.HeadOrDefault.IsPlayerSuggestPrice)
                {
                    // A non-null TailOrNull.TailOrNull means at least two actions, so the second
                    // one can be read.
                    if(priceOffers.TailOrNull.TailOrNull != null)
                    {
                        return priceOffers.TailOrNull.HeadOrDefault.IsCustomerSuggestPrice;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Mirror of isCounterSuggestFromPlayer: the customer's suggestion is the latest and the
        /// player's is the one before it. countCounterSuggests calls this once per suffix.
        /// </summary>
        public static bool isCounterSuggestFromCustomer(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if (priceOffers.TailOrNull != null)
            {
                if (priceOffers.HeadOrDefault.IsCustomerSuggestPrice)
                {
                    if (priceOffers.TailOrNull.TailOrNull != null)
                    {
                        return priceOffers.TailOrNull.HeadOrDefault.IsPlayerSuggestPrice;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches player, customer, player as the three latest suggestions since the last price
        /// change. playerCompromisedBy and getMeanCompromised match the same pattern before
        /// computing.
        /// </summary>
        public static bool isCompromisedSuggest(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if (priceOffers.TailOrNull != null)
            {
                if (priceOffers.HeadOrDefault.IsPlayerSuggestPrice)
                {
                    if (priceOffers.TailOrNull.TailOrNull != null)
                    {
                        if (priceOffers.TailOrNull.HeadOrDefault.IsCustomerSuggestPrice)
                        {
                            // Three non-null tails mean at least three actions, so the third one
                            // can be read.
                            if (priceOffers.TailOrNull.TailOrNull.TailOrNull != null)
                            {
                                return priceOffers.TailOrNull.TailOrNull.HeadOrDefault.IsPlayerSuggestPrice;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns how far the player moved toward the customer's price, as a fraction of the gap
        /// between the player's earlier offer p2 and the customer's c1. With p2 = 100, c1 = 60 and
        /// the new offer p1 = 80: (80 - 100) / (60 - 100) = 0.5. If c1 equals p2, the double
        /// division gives infinity or NaN instead of throwing. Returns null (F# None) when the
        /// pattern does not match.
        /// </summary>
        public static FSharpOption<double> playerCompromisedBy(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if (priceOffers.TailOrNull != null)
            {
                if (priceOffers.HeadOrDefault.IsPlayerSuggestPrice)
                {
                    var p1 = (PlayerSuggestPrice)priceOffers.HeadOrDefault;
                    if (priceOffers.TailOrNull.TailOrNull != null)
                    {
                        if (priceOffers.TailOrNull.HeadOrDefault.IsCustomerSuggestPrice)
                        {
                            var c1 = (CustomerSuggestPrice)priceOffers.TailOrNull.HeadOrDefault;
                            if (priceOffers.TailOrNull.TailOrNull.TailOrNull != null)
                            {
                                if (priceOffers.TailOrNull.TailOrNull.HeadOrDefault.IsPlayerSuggestPrice)
                                {
                                    var p2 = (PlayerSuggestPrice)priceOffers.TailOrNull.TailOrNull.HeadOrDefault;
                                    var p1_item = p1.item;
                                    var c1_item = c1.item;
                                    var p2_item = p2.item;
                                    return FSharpOption<double>.Some((p1_item - p2_item) / (c1_item - p2_item));
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the midpoint between the customer's price c1 and the player's earlier offer p2.
        /// With c1 = 60 and p2 = 100: (60 - 100) / 2 + 100 = 80. The player's latest offer is only
        /// checked for its kind; its value is not used.
        /// </summary>
        public static FSharpOption<double> getMeanCompromised(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if (priceOffers.TailOrNull != null)
            {
                if (priceOffers.HeadOrDefault.IsPlayerSuggestPrice)
                {
                    if (priceOffers.TailOrNull.TailOrNull != null)
                    {
                        if (priceOffers.TailOrNull.HeadOrDefault.IsCustomerSuggestPrice)
                        {
                            var c1 = (CustomerSuggestPrice)priceOffers.TailOrNull.HeadOrDefault;
                            if (priceOffers.TailOrNull.TailOrNull.TailOrNull != null)
                            {
                                if (priceOffers.TailOrNull.TailOrNull.HeadOrDefault.IsPlayerSuggestPrice)
                                {
                                    var p2 = (PlayerSuggestPrice)priceOffers.TailOrNull.TailOrNull.HeadOrDefault;
                                    var p2_item = p2.item;
                                    var c1_item = c1.item;
                                    return FSharpOption<double>.Some(((c1_item - p2_item) / 2) + p2_item);
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Needs only the player's latest suggestion p1 to directly follow a customer suggestion
        /// c1, and returns their midpoint. With p1 = 100 and c1 = 60: (60 - 100) / 2 + 100 = 80.
        /// Returns None in every other case, including when fewer than two actions remain.
        /// </summary>
        public static FSharpOption<double> tryMeanCompromisable(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if (priceOffers.TailOrNull != null)
            {
                if (priceOffers.HeadOrDefault.IsPlayerSuggestPrice)
                {
                    var p1 = (PlayerSuggestPrice)priceOffers.HeadOrDefault;
                    if (priceOffers.TailOrNull.TailOrNull != null)
                    {
                        if (priceOffers.TailOrNull.HeadOrDefault.IsCustomerSuggestPrice)
                        {
                            var c1 = (CustomerSuggestPrice)priceOffers.TailOrNull.HeadOrDefault;
                            var p1_item = p1.item;
                            var c1_item = c1.item;
                            return FSharpOption<double>.Some(((c1_item - p1_item) / 2) + p1_item);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True when the two latest suggestions since the last price change are both the player's
        /// and the newer one is strictly higher; equal prices give false.
        /// </summary>
        public static bool isPlayerResuggest(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if (priceOffers.TailOrNull != null)
            {
                if (priceOffers.HeadOrDefault.IsPlayerSuggestPrice)
                {
                    var p1 = (PlayerSuggestPrice)priceOffers.HeadOrDefault;
                    if (priceOffers.TailOrNull.TailOrNull != null)
                    {
                        if (priceOffers.TailOrNull.HeadOrDefault.IsPlayerSuggestPrice)
                        {
                            var p2 = (PlayerSuggestPrice)priceOffers.TailOrNull.HeadOrDefault;
                            var p1_item = p1.item;
                            var p2_item = p2.item;
                            return p1_item > p2_item;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same match as isPlayerResuggest, but returns the difference newer minus older, so 120
        /// after 100 gives 20, and a lowered offer gives a negative value.
        /// </summary>
        public static FSharpOption<double> howMuchPlayerImproved(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = HaggleAction.haggleActions(HaggleContextPrice.priceOffers(takeUntilLastPriceChange(hc)));
            if (priceOffers.TailOrNull != null)
            {
                if (priceOffers.HeadOrDefault.IsPlayerSuggestPrice)
                {
                    var p1 = (PlayerSuggestPrice)priceOffers.HeadOrDefault;
                    if (priceOffers.TailOrNull.TailOrNull != null)
                    {
                        if (priceOffers.TailOrNull.HeadOrDefault.IsPlayerSuggestPrice)
                        {
                            var p2 = (PlayerSuggestPrice)priceOffers.TailOrNull.HeadOrDefault;
                            var p1_item = p1.item;
                            var p2_item = p2.item;
                            return FSharpOption<double>.Some(p1_item - p2_item);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the whole history, not just the part after the last price change. Needs at least
        /// two player offers, and is true when any earlier offer is higher than the latest one. For
        /// latest-first [90; 100; 80], 100 &gt; 90 gives true.
        /// </summary>
        public static bool playerCurtail(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = playerPriceOffers(hc);
            switch (priceOffers)
            {
                case FSharpList<double> li when li.TailOrNull != null && li.TailOrNull.TailOrNull != null:
                    {
                        var last = li.HeadOrDefault;
                        var tl = li.TailOrNull;
                        return ListModule.Exists(FSharpFunc<double, bool>.FromConverter(prev => prev > last), tl);
                    }
                default: return false;
            }
        }

        /// <summary>
        /// Limited to player offers after the last price change, and true if any offer is lower
        /// than some older one anywhere in that span, not only the latest.
        /// </summary>
        public static bool playerCurtailedOnHaggle(FSharpList<HistoryEntry> hc)
        {
            return curtailedAnywhere(playerPriceOffers(takeUntilLastPriceChange(hc)));
        }
        /// <summary>
        /// True when the player's two latest offers over the whole history are exactly equal; the
        /// doubles are compared with ==, with no tolerance.
        /// </summary>
        public static bool playerInsistedOnPrice(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = playerPriceOffers(hc);
            if(priceOffers.TailOrNull != null)
            {
                if(priceOffers.TailOrNull.TailOrNull != null)
                {
                    var prev = priceOffers.TailOrNull.HeadOrDefault;
                    var current = priceOffers.HeadOrDefault;
                    return current == prev;
                }
            }
            return false;
        }

        /// <summary>
        /// True if any two neighbouring player offers in the whole history are exactly equal.
        /// </summary>
        public static bool playerInsistedOnHaggle(FSharpList<HistoryEntry> hc)
        {
            return insistedAnywhere(playerPriceOffers(hc));
        }
        /// <summary>
        /// True when the customer's latest price is strictly lower than their previous one; it
        /// needs at least two customer suggestions.
        /// </summary>
        public static bool didCustomerCompromised(FSharpList<HistoryEntry> hc)
        {
            var priceOffers = customerPriceOffers(hc);
            if(priceOffers.TailOrNull != null)
            {
                if(priceOffers.TailOrNull.TailOrNull != null)
                {
                    var prev = priceOffers.TailOrNull.HeadOrDefault;
                    var current = priceOffers.HeadOrDefault;
                    return current < prev;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans from the head and stops at whichever comes first: a player decline gives false, a
        /// customer suggestion gives true. If neither appears before the list ends, the result is
        /// false.
        /// </summary>
        public static bool isCustomerWaiting(FSharpList<HistoryEntry> hc)
        {
            for(;;)
            {
                switch (hc)
                {
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null && (li.HeadOrDefault.Item2.IsPlayerDeclinePrice):
                        {
                            return false;
                        }
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null && (li.HeadOrDefault.Item2.IsCustomerSuggestPrice):
                        {
                            return true;
                        }
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null:
                        {
                            var tl = li.TailOrNull;
                            hc = tl;
                            continue;
                        }
                }
                return false;
            }
        }


        /// <summary>
        /// Same scan as isCustomerWaiting, but returns the price of the customer suggestion that
        /// ends it, or None when a player decline comes first or neither is found.
        /// </summary>
        public static FSharpOption<double> CustomerWaitForResponseToPrice(FSharpList<HistoryEntry> hc)
        {
            for (;;)
            {
                switch (hc)
                {
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null && (li.HeadOrDefault.Item2.IsPlayerDeclinePrice):
                    {
                        return null; }
                        case FSharpList<HistoryEntry> li when li.TailOrNull != null && (li.HeadOrDefault.Item2.IsCustomerSuggestPrice):
                        {
                            var s = ((CustomerSuggestPrice)li.HeadOrDefault.Item2);
                            var item = s.item;
                            return FSharpOption<double>.Some(item);
                        }
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null:
                        {
                            var tl = li.TailOrNull;
                            hc = tl;
                            continue;
                        }
                }
                return null;
            }
        }

        /// <summary>
        /// Mirror of isCustomerWaiting with the roles swapped: a customer decline gives false, a
        /// player suggestion gives true.
        /// </summary>
        public static bool isPlayerWaiting(FSharpList<HistoryEntry> hc)
        {
            for (;;)
            {
                switch (hc)
                {
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null && (li.HeadOrDefault.Item2.IsCustomerDeclinePrice):
                    {
                        return false; }
                        case FSharpList<HistoryEntry> li when li.TailOrNull != null && (li.HeadOrDefault.Item2.IsPlayerSuggestPrice):
                        {
                            return true;
                        }
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null:
                        {
                            var tl = li.TailOrNull;
                            hc = tl;
                            continue;
                        }
                }
                return false;
            }
        }

        /// <summary>
        /// For every suffix of at least two values, checks whether any later (older) value is
        /// greater than the suffix's head. For [100; 110; 90], 110 &gt; 100 already gives true. The
        /// loop stops with false once fewer than two values remain.
        /// </summary>
        private static bool curtailedAnywhere(FSharpList<double> li)
        {
            for (;;)
            {
                if (li.TailOrNull == null || li.TailOrNull.TailOrNull == null)
                {
                    return false;
                }
                var last = li.HeadOrDefault;
                var tl = li.TailOrNull;
                if (ListModule.Exists(FSharpFunc<double, bool>.FromConverter(prev => prev > last), tl))
                {
                    return true;
                }
                li = tl;
            }
        }

        /// <summary>
        /// True at the first pair of neighbouring values that are exactly equal; lists shorter than
        /// two give false.
        /// </summary>
        private static bool insistedAnywhere(FSharpList<double> hc)
        {
            for (;;)
            {
                if (hc.TailOrNull == null || hc.TailOrNull.TailOrNull == null)
                {
                    return false;
                }
                if (hc.HeadOrDefault == hc.TailOrNull.HeadOrDefault)
                {
                    return true;
                }
                hc = hc.TailOrNull;
            }
        }

        /// <summary>
        /// Finds the latest player suggestion and hands the entries after it to
        /// playerSuggestedBeforeDecline. The two methods call each other, so the result is true
        /// only when two player suggestions appear with no customer decline between them.
        /// </summary>
        public static bool playerSuggestedOnHesitate(FSharpList<HistoryEntry> hc)
        {
            for (;;)
            {
                switch (hc)
                {
                    case FSharpList<HistoryEntry> li_2 when li_2.TailOrNull != null && li_2.HeadOrDefault.Item2.IsPlayerSuggestPrice:
                        {
                            var li_3 = li_2.TailOrNull;
                            return playerSuggestedBeforeDecline(li_3);
                        }
                    case FSharpList<HistoryEntry> li_2 when li_2.TailOrNull != null:
                        {
                            var li_3 = li_2.TailOrNull;
                            hc = li_3;
                            continue;
                        }
                }
                return false;
            }
        }

        /// <summary>
        /// Walks older entries after a player suggestion. Another player suggestion gives true. A
        /// customer decline breaks the chain, so the search restarts from the entries after the
        /// decline. For latest-first [Suggest; Decline; Suggest] the restart finds the second
        /// suggestion, sees nothing after it, and returns false.
        /// </summary>
        private static bool playerSuggestedBeforeDecline(FSharpList<HistoryEntry> hc)
        {
            for (;;)
            {
                switch (hc)
                {
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null && li.HeadOrDefault.Item2.IsCustomerDeclinePrice:
                        {
                            return playerSuggestedOnHesitate(li.TailOrNull);
                        }
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null && li.HeadOrDefault.Item2.IsPlayerSuggestPrice:
                        {
                            return true;
                        }
                    case FSharpList<HistoryEntry> li when li.TailOrNull != null:
                        {
                            hc = li.TailOrNull;
                            continue;
                        }
                }
                return false;
            }
        }

        /// <summary>
        /// Counts the customer counter-suggestions found in the result of priceOffers over the
        /// whole history.
        /// </summary>
        public static int countCustomerCounterSuggest(FSharpList<HistoryEntry> hc)
        {
            return countCounterSuggests(priceOffers(hc));
        }

        /// <summary>
        /// Tests each suffix of at least two entries with isCounterSuggestFromCustomer and adds one
        /// for each match. Each test applies takeUntilLastPriceChange again, so a suffix whose head
        /// changes the price adds nothing. The recursion is not tail-recursive and uses one stack
        /// frame per entry.
        /// </summary>
        private static int countCounterSuggests(FSharpList<HistoryEntry> hc)
        {
            if (hc.TailOrNull == null || hc.TailOrNull.TailOrNull == null)
            {
                return 0;
            }
            var tl = hc.TailOrNull;
            return (isCounterSuggestFromCustomer(hc) ? 1 : 0) + countCounterSuggests(tl);
        }
    }
}
