/*
 * Compares a price with Infoscreen.estimatePrice of a card list. ratioOf gives the price as a
 * multiple of that estimate, and isAbove and isBelow test that multiple against a ratio. The three
 * curried properties fix the ratio at 0.5 or 1.0 for callers that pass the price and then the
 * cards one at a time. compromiseRate turns a haggle's offered prices into ratios of the
 * customer's known-card estimate and averages how far each step moves from the one before.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
        {
            public static partial class EvaluatePrice
            {
                public static Double ratioOf(Double p, FSharpList<DomainTypes.Card> @is)
                {
                    // A zero estimate yields 0 instead of dividing, so isAbove is then false and
                    // isBelow true for any positive ratio. Otherwise the price is divided by the
                    // estimate: for example, p 150 over an estimate of 100 gives 1.5, which passes
                    // both isAboveHalfOfEvaluation and isAboveEvaluation.
                    if (Infoscreen.estimatePrice(@is) == 0)
                        return 0;
                    else
                        return p / Infoscreen.estimatePrice(@is);
                }

                /// <summary>
                /// Wraps a two-argument check as an F# function that takes p first and the cards
                /// second, so each property below can be partially applied.
                /// </summary>
                private static FSharpFunc<double, FSharpFunc<FSharpList<DomainTypes.Card>, bool>>
                    curried(Func<double, FSharpList<DomainTypes.Card>, bool> check) =>
                        FSharpFunc<double, FSharpFunc<FSharpList<DomainTypes.Card>, bool>>.FromConverter((double p) =>
                            FSharpFunc<FSharpList<DomainTypes.Card>, bool>.FromConverter((FSharpList<DomainTypes.Card> @is) => check(p, @is)));
                
                public static FSharpFunc<double, FSharpFunc<FSharpList<DomainTypes.Card>, bool>>
                    isAboveHalfOfEvaluation { get; } = curried((p, @is) => isAbove(0.5, p, @is));
                public static FSharpFunc<double, FSharpFunc<FSharpList<DomainTypes.Card>, bool>>
                    isBelowHalfOfEvaluation { get; } = curried((p, @is) => isBelow(0.5, p, @is));
                public static FSharpFunc<double, FSharpFunc<FSharpList<DomainTypes.Card>, bool>>
                    isAboveEvaluation { get; } = curried((p, @is) => isAbove(1.0, p, @is));

                public static Double compromiseRate(DomainTypes.Haggle h)
                {
                    FSharpList<double> allRates =
                        ListModule.Map(FSharpFunc<double, double>.FromConverter((double p) => p / Infoscreen.estimatePrice(h.customer.knownCards)), HaggleContextPrice.offeredPrices<int>(h.history));
                    
                    // Pairs each rate with the next one (all but the last against all but the
                    // first) and takes earlier minus later, so falling rates give positive steps.
                    // For example, rates 1.2, 1.0 and 0.9 give steps of 0.2 and 0.1, which average
                    // to 0.15.
                    FSharpList<double> pPrime = 
                            ListModule.Map2(
                            FSharpFunc<double, FSharpFunc<double, double>>.FromConverter((double top) =>
                                FSharpFunc<double, double>.FromConverter((double curr) => top - curr)),
                            ListModule.Reverse(ListModule.Tail(ListModule.Reverse(allRates))),
                            ListModule.Tail(allRates)
                    );

                    // A history with a single offered price leaves no pair and is rejected here.
                    if (pPrime.IsEmpty)
                        throw new ArgumentException("The input list was empty.", "source");

                    return pPrime.Average();
                }

                /// <summary>
                /// True when the price is more than ratio times the estimate of the cards.
                /// </summary>
                public static bool isAbove(double ratio, double p, FSharpList<DomainTypes.Card> @is) => ratioOf(p, @is) > ratio;

                public static bool isBelow(double ratio, double p, FSharpList<DomainTypes.Card> @is) => ratioOf(p, @is) < ratio;
            }
        }
