/*
 * Customizes a haggle with three hooks: every price the player suggests is declined, card offers
 * are judged by card id with a running count of weak offers, and giving up ends differently
 * depending on whether the customer knows the artist card. The card hook reinstalls itself with a
 * higher count after each weak offer, so repeated weak offers escalate from "low" to "twice" to a
 * declined deal.
 */
using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class D08ArtHue
    {
        public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
        {
            // The card hook is wrapped first with its counter already at 0, then the price hook,
            // then the decline hook; passing only the counter to Invoke leaves a hook that still
            // takes the card and haggle.
            return Haggle.onPlayerDeclineDeal(new DeclineHook(), Haggle.onPlayerSuggestPriceHook(new PriceHook(), Haggle.onPlayerSuggestCardHook(new CardHook().Invoke(0), h)));
        }

        [Serializable]
        private sealed class PriceHook : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// Always returns Some, so every suggested price is declined and marked with the
            /// "hueStop" chunk.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(double p, DomainTypes.Haggle h)
            {
                var chunk = Haggle.chunk("hueStop", Haggle.customerDeclinePrice(p, h));
                return FSharpOption<DomainTypes.Haggle>.Some(chunk);
            }
        }

        [Serializable]
        private sealed class CardHook : OptimizedClosures.FSharpFunc<int, DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(int i, DomainTypes.Card card, DomainTypes.Haggle haggle)
            {
                switch (card.id)
                {
                    case "green_art_artist":
                    case "green_art_best":
                    case "green_art_deceased":
                        var chunk = Haggle.chunk("high", Haggle.customerDeclineCard(card, haggle));
                        return FSharpOption<DomainTypes.Haggle>.Some(chunk);

                    case "green_art_worst":
                    case "green_art_bad":
                        // i counts weak offers so far: at 0 and 1 the hook is reinstalled on the
                        // declined haggle with the next count, so the third weak offer (i of 2 or
                        // more) declines the whole deal instead of just the card.
                        switch (i)
                        {
                            case 0:
                                string l = "low";
                                var apply = Haggle.customerDeclineCard(card, haggle);
                                var chunk2 = Haggle.chunk(l, Haggle.onPlayerSuggestCardHook(this.Invoke(1), apply));
                                return FSharpOption<DomainTypes.Haggle>.Some(chunk2);
                            case 1:
                                string l2 = "twice";
                                var apply1 = Haggle.customerDeclineCard(card, haggle);
                                var chunk1 = Haggle.chunk(l2, Haggle.onPlayerSuggestCardHook(this.Invoke(2), apply1));
                                return FSharpOption<DomainTypes.Haggle>.Some(chunk1);
                            default:
                                var chunk3 = Haggle.customerDeclineDeal(Haggle.chunk("mad", haggle));
                                return FSharpOption<DomainTypes.Haggle>.Some(chunk3);
                        }
                    case "green_art_good":
                        // Steps run innermost first: the context is cleared, "success" is chunked,
                        // the card is accepted, and then the price hook is removed.
                        var chunk4 = Haggle.removePriceHook(
                            Haggle.customerAcceptCard(card,
                                Haggle.chunk("success",
                                    Haggle.clearContext(haggle)))
                        );
                        return FSharpOption<DomainTypes.Haggle>.Some(chunk4);
                    default:
                        // null is how F# represents None, so other card ids get no custom outcome
                        // here.
                        return null;
                }
            }
        }

        [Serializable]
        private sealed class DeclineHook : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
            {
                if (Infoscreen.has("green_art_artist", h.customer.knownCards)) {
                    return Haggle.chunk("playerGiveUpWithArtist", h);
                } else {
                    return Haggle.failHaggle(h);
                }
            }
        }
    }
}
