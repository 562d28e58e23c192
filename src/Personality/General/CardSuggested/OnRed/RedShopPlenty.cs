/*
 * Builds a named haggling reaction to the card whose id is red_shop_plenty, for haggles over an
 * item whose gray kind the pawnshop stocks at least twice. pipe first turns the pawnshop's
 * inventory into a map from gray id to the average and highest estimated item price. That map is
 * built once when pipe runs and is captured by both closures. The circumstance closure admits only
 * matching haggles, and the action closure picks one of three customer responses by comparing the
 * customer's known cards against those prices. Both closures are handed, with each card and
 * haggle, to Pipe.createPipe, and the handler is returned under the name RedShopPlenty.
 */
using System;
using System.Linq;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
//red_shop_plenty

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.CardSuggested.OnRed
{
    public static class RedShopPlenty
    {
        /// <summary>
        /// Returns the pair of name and handler; hostile only selects which insistence line the
        /// customer says, and pawnshop supplies the stock that is summarized here.
        /// </summary>
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe(Boolean hostile, DomainTypes.Pawnshop pawnshop)
        {
            // Matches on the card id alone; the haggle argument is ignored.
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, Boolean>> a = FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, Boolean>(
                    (DomainTypes.Card c, DomainTypes.Haggle h) =>
            {
                return (String.Equals(c.id, "red_shop_plenty"));
            });

            // Read inside out: keep items that have a gray, group them by gray id, drop groups of
            // fewer than two items, then map each group to its gray id with a pair of average and
            // highest estimated price. Example: three items of one gray priced 10, 20 and 30 give
            // (20, 30), while a gray with a lone item gets no entry.
            FSharpMap<string, Tuple<double, double>> storeHas = MapModule.OfList< string, Tuple<double, double>>(ListModule.Map<Tuple<String, FSharpList<Inven>>, Tuple<String, Tuple<double, double>>>(
                       FuncConvert.FromFunc<Tuple<String, FSharpList<Inven>>, Tuple<String, Tuple<Double, Double>>>(
                            (Tuple<String, FSharpList<Inven>> tupledArg) =>
            {
                String gray = tupledArg.Item1;
                FSharpList<Inven> invens = tupledArg.Item2;
                FSharpFunc<Inven, Double> projection = FuncConvert.FromFunc<Inven, Double>(
                        (Inven i) =>
            {
                return Infoscreen.estimateItemPrice(i.item);
            });
                // Groups reaching this point hold at least two items because of the Length filter,
                // so neither this empty check nor the one on prices fires.
                if (invens.TailOrNull == null)
                {
                    throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputSequenceEmptyString, "source");
                }
                else
                {
                    double sum = 0.0;
                    int count = 0;
                    FSharpList<Inven> rest = invens;
                    // The loop stops on the empty terminal node, so count counts exactly the items.
                    // Example: prices 10, 20, 30 give 60 / 3 = 20 as the average.
                    while (rest.TailOrNull != null)
                    {
                        sum += projection.Invoke(rest.HeadOrDefault);
                        count++;
                        rest = rest.TailOrNull;
                    }
                    // count is at least two here, so the division always has a nonzero divisor.
                    double average = sum / count;

                    // Prices are projected a second time into a list so the maximum can be found
                    // in a separate pass.
                    FSharpList<Double> prices = ListModule.Map<Inven, Double>(projection, invens);
                    if (prices.TailOrNull == null)
                    {
                        throw new System.ArgumentException(LanguagePrimitives.ErrorStrings.InputSequenceEmptyString, "list");
                    }
                    double highest = prices.HeadOrDefault;
                    // Starts at the second price and stops before the empty terminal node, so each
                    // price after the first is compared once; with 10, 20, 30 highest goes 10, 20,
                    // 30.
                    for (FSharpList<Double> others = prices.TailOrNull; others.TailOrNull != null; others = others.TailOrNull)
                    {
                        if (others.HeadOrDefault > highest)
                        {
                            highest = others.HeadOrDefault;
                        }
                    }
                    // Item1 of the inner pair is the average and Item2 the highest, the order that
                    // b relies on.
                    return new Tuple<string, Tuple<double, double>>(gray, new Tuple<double, double>(average, highest));
                }
            })
                            , ListModule.Filter<Tuple<string, FSharpList<Inven>>>(FuncConvert.FromFunc<Tuple<string, FSharpList<Inven>>, bool>(
                                     (Tuple<string, FSharpList<Inven>> i) =>
            {
                // Kinds with a single item in stock are left out, so circumstance rejects haggles
                // over them.
                return (i.Item2.Length >= 2);
            })
                            , ListModule.GroupBy<Inven, string>(FuncConvert.FromFunc<Inven, string>(
                                     (Inven i) =>
            {
                // The grouping key is the id of the item's gray, the same key that b and
                // circumstance look up.
                return ItemFunctions.getGray(i.item).id;
            })
                            , ListModule.Filter<Inven>(FuncConvert.FromFunc<Inven, bool>(
                                     (Inven i) =>
            {
                // Because of this filter, getGray in the grouping key is only applied to items
                // that passed hasGray.
                return (ItemFunctions.hasGray(i.item));
            })
                            , pawnshop.inven)))));


            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> b = FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>(
                (DomainTypes.Card c, DomainTypes.Haggle h) =>
            {

                // The circumstance below lets through only an item with a gray whose kind has at
                // least two items in stock at pipe time, so TryFind finds its entry.
                Tuple<Double, Double> prices = storeHas.TryFind(ItemFunctions.getGray(h.item).id).Value;
                // Strongest reaction: after the Mad line the card is declined, and then the whole
                // deal is declined.
                FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> immediatelyDeclined =
                                        FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Haggle>(
                                        (DomainTypes.Haggle h2) =>
                                        {
                                            return Haggle.customerDeclineDeal(
                                                Haggle.customerDeclineCard(c,
                                                (Haggle.customerSay("RedShopPlentyMad", h2))));
                                        });

                // Declines only the card and leaves the deal open; which line is said depends on
                // hostile.
                FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> insistence =
                                        FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Haggle>(
                                        (DomainTypes.Haggle h2) =>
                                        {
                                            return Haggle.customerDeclineCard(c,
                                                Haggle.customerSay(hostile ? "RedShopPlentyInsistHostile" : "RedShopPlentyInsistFriendly", h2));
                                        });
                // Mildest reaction: the customer says the Accept line and accepts the card.
                FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> acceptance =
                                        FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Haggle>(
                                        (DomainTypes.Haggle h2) =>
                                        {
                                            return Haggle.customerAcceptCard(c,
                                                Haggle.customerSay("RedShopPlentyAccept", h2));
                                        });
                // wares is the estimated value of all cards the customer knows, and it is compared
                // against the kind's stock prices.
                double wares = Infoscreen.estimatePrice(h.customer.knownCards);
                // With prices (20, 30), wares of 35 leads to immediatelyDeclined, 25 to insistence
                // and 15 to acceptance; a value equal to a threshold counts as reaching it.
                if (wares >= prices.Item2)
                {
                    return immediatelyDeclined.Invoke(h);
                }
                else if (wares >= prices.Item1)
                {
                    return insistence.Invoke(h);
                }
                else { return acceptance.Invoke(h); }
            });
            String redShopPlenty = "RedShopPlenty";
            // The && chain short-circuits, so getGray only runs after hasGray succeeds and the map
            // is only consulted for matching cards.
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, bool>> circumstance = FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, bool>(
                (DomainTypes.Card c, DomainTypes.Haggle h) => FSharpFunc<DomainTypes.Card, DomainTypes.Haggle>.InvokeFast(a, c, h) && ItemFunctions.hasGray(h.item) && storeHas.ContainsKey(ItemFunctions.getGray(h.item).id));
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> action = b;
            return new Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>(redShopPlenty,
                FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, Microsoft.FSharp.Core.FSharpOption<DomainTypes.Haggle>>(
                    (DomainTypes.Card p, DomainTypes.Haggle h) =>
                    {
                        // Each call passes circumstance and action, together with the card and
                        // haggle, to Pipe.createPipe and returns its option result unchanged.
                        return Pipe.createPipe(circumstance, action, p, h);
                    }));

        }

    }
}
