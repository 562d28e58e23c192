/*
 * Supplies price, card and give-up handlers for an art haggle, where the card handler tracks three
 * separate offer counts and reinstalls itself after each declined offer. ph declines prices unless
 * the customer already knows the best or deceased card, ch decides each card offer from its id and
 * the counts, and dh fails the haggle or adds a chunk depending on known art cards. The counts
 * live in CardHook instances, whose Invoke simply forwards to ch.
 */
using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
    public static class D08ArtAfter
    {

        public static FSharpOption<DomainTypes.Haggle> ph(double p, DomainTypes.Haggle h)
        {
            if (Infoscreen.has("green_art_best", h.customer.knownCards) || Infoscreen.has("green_art_deceased", h.customer.knownCards))
            {
                // None leaves the price without a custom outcome once either of these cards is
                // known.
                return null;
            }
            else
            {
                var chunk = Haggle.clearContext(Haggle.chunk("art", Haggle.customerDeclinePrice(p, h)));
                return FSharpOption<DomainTypes.Haggle>.Some(chunk);
            }
        }

        /// <summary>
        /// x counts offers of the worst, bad and good cards together, y counts artist offers and z
        /// counts best offers; each reinstall builds a new CardHook with one count raised. For
        /// example, offering bad, then good, then worst gives x of 0, 1, then 2, and that third
        /// offer declines the deal.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> ch(int x, int y, int z, DomainTypes.Card c, DomainTypes.Haggle h)
        {
            switch (c.id)
            {
                case "green_art_worst":
                case "green_art_bad":
                case "green_art_good":
                    switch (x)
                    {
                        case 0:
                            var chunk = Haggle.chunk("hue", Haggle.customerDeclineCard(c, h));
                            var self = Haggle.onPlayerSuggestCardHook(new CardHook(1, y, z), chunk);
                            return FSharpOption<DomainTypes.Haggle>.Some(self);
                        case 1:
                            var chunk2 = Haggle.chunk("hue", Haggle.customerDeclineCard(c, h));
                            var self2 = Haggle.onPlayerSuggestCardHook(new CardHook(2, y, z), chunk2);
                            return FSharpOption<DomainTypes.Haggle>.Some(self2);
                        default:
                            var chunk3 = Haggle.customerDeclineDeal(Haggle.chunk("mad", Haggle.customerDeclineCard(c, h)));
                            return FSharpOption<DomainTypes.Haggle>.Some(chunk3);
                    }
                case "green_art_artist":
                    // The artist card is declined twice with "artist"; a third artist offer ends
                    // the deal, independent of the x and z counts.
                    switch (y)
                    {
                        case 0:
                        case 1:
                            var chunk4 = Haggle.chunk("artist", Haggle.customerDeclineCard(c, h));
                            var self3 = Haggle.onPlayerSuggestCardHook(new CardHook(x, y + 1, z), chunk4);
                            return FSharpOption<DomainTypes.Haggle>.Some(self3);
                        default:
                            var chunk5 = Haggle.customerDeclineDeal(Haggle.chunk("mad", Haggle.customerDeclineCard(c, h)));
                            return FSharpOption<DomainTypes.Haggle>.Some(chunk5);
                    }
                case "green_art_deceased":
                    var chunk6 = Haggle.chunk("deceased", Haggle.customerAcceptCard(c, h));
                    return FSharpOption<DomainTypes.Haggle>.Some(chunk6);
                case "green_art_best":
                    // Unlike the other counted cards, the third best offer is accepted with
                    // "best2" and the card hook is removed rather than the deal being declined.
                    switch (z)
                    {
                        case 0:
                        case 1:
                            var chunk7 = Haggle.chunk("best", Haggle.customerDeclineCard(c, h));
                            var self4 = Haggle.onPlayerSuggestCardHook(new CardHook(x, y, z + 1), chunk7);
                            return FSharpOption<DomainTypes.Haggle>.Some(self4);
                        default:
                            var chunk8 = Haggle.removeCardHook(Haggle.chunk("best2", Haggle.customerAcceptCard(c, h)));
                            return FSharpOption<DomainTypes.Haggle>.Some(chunk8);
                    }
                default:
                    return null;
            }
        }

        public static DomainTypes.Haggle dh(DomainTypes.Haggle h)
        {
            // Knowing any card in the art category makes giving up a failed haggle.
            if (Infoscreen.hasCategory("art", h.customer.knownCards))
            {
                return Haggle.failHaggle(h);
            }
            else
            {
                return Haggle.chunk("playerGiveUpWithoutArt", h);
            }
        }

        [Serializable]
        private sealed class CardHook : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// The three counts captured when this hook was installed; they never change, so
            /// progress is recorded by installing a new hook.
            /// </summary>
            private readonly int x;
            private readonly int y;
            private readonly int z;

            internal CardHook(int x, int y, int z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card c, DomainTypes.Haggle h)
            {
                return ch(x, y, z, c, h);
            }
        }
    }
}
