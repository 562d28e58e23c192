using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
    public static class D08ArtAfter
    {

        public static FSharpOption<DomainTypes.Haggle> ph(double p, DomainTypes.Haggle h)
        {
            // Once the best or deceased piece is already in the card context, the customer stops
            // reacting to prices and the hook yields None, leaving the price to default handling.
            if (Infoscreen.has("green_art_best", h.customer.knownCards) || Infoscreen.has("green_art_deceased", h.customer.knownCards))
            {
                return null;
            }
            else
            {
                // The context is cleared after the decline so an earlier card reaction is not
                // carried into the next turn.
                var chunk = Haggle.clearContext(Haggle.chunk("art", Haggle.customerDeclinePrice(p, h)));
                var ret = chunk;
                return FSharpOption<DomainTypes.Haggle>.Some(ret);
            }
        }

        /// <summary>
        /// Card reaction for the after-phase. x counts wrong-quality offers, y artist offers, z
        /// best offers; each counter starts at 0 and is carried forward by re-registering a new
        /// CardHook with the updated values.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> ch(int x, int y, int z, DomainTypes.Card c, DomainTypes.Haggle h)
        {
            switch (c.id)
            {
                case "green_art_worst":
                case "green_art_bad":
                case "green_art_good":
                    // Two wrong pieces are tolerated. With x at 0 or 1 the next hook gets x+1, and
                    // a third wrong piece (x of 2 or more) ends the deal angrily with no hook
                    // re-registered.
                    switch (x)
                    {
                        case 0:
                            var chunk = Haggle.chunk("hue", Haggle.customerDeclineCard(c, h));
                            var x1 = 1;
                            var y1 = y;
                            var z1 = z;
                            var self = Haggle.onPlayerSuggestCardHook(new CardHook(x1, y1, z1), chunk);
                            var ret = self;
                            return FSharpOption<DomainTypes.Haggle>.Some(ret);
                        case 1:
                            var chunk2 = Haggle.chunk("hue", Haggle.customerDeclineCard(c, h));
                            var x2 = 2;
                            var y2 = y;
                            var z2 = z;
                            var self2 = Haggle.onPlayerSuggestCardHook(new CardHook(x2, y2, z2), chunk2);
                            var ret2 = self2;
                            return FSharpOption<DomainTypes.Haggle>.Some(ret2);
                        default:
                            var chunk3 = Haggle.customerDeclineDeal(Haggle.chunk("mad", Haggle.customerDeclineCard(c, h)));
                            var ret3 = chunk3;
                            return FSharpOption<DomainTypes.Haggle>.Some(ret3);
                    }
                case "green_art_artist":
                    // Artist cards get their own allowance, separate from x: y at 0 and 1
                    // re-register with y+1, and the third artist card ends the deal.
                    switch (y)
                    {
                        case 0:
                        case 1:
                            var chunk4 = Haggle.chunk("artist", Haggle.customerDeclineCard(c, h));
                            var x3 = x;
                            var y3 = y +1;
                            var z3 = z;
                            var self3 = Haggle.onPlayerSuggestCardHook(new CardHook(x3, y3, z3), chunk4);
                            var ret4 = self3;
                            return FSharpOption<DomainTypes.Haggle>.Some(ret4);
                        default:
                            var chunk5 = Haggle.customerDeclineDeal(Haggle.chunk("mad", Haggle.customerDeclineCard(c, h)));
                            var ret5 = chunk5;
                            return FSharpOption<DomainTypes.Haggle>.Some(ret5);
                    }
                case "green_art_deceased":
                    // The deceased piece is accepted at once and the existing hook is left in
                    // place.
                    var chunk6 = Haggle.chunk("deceased", Haggle.customerAcceptCard(c, h));
                    var ret6 = chunk6;
                    return FSharpOption<DomainTypes.Haggle>.Some(ret6);
                case "green_art_best":
                    // The best piece is accepted only on the third try: z at 0 and 1 decline and
                    // count up, and at z of 2 it is accepted and the card hook removed so no
                    // further card reactions fire.
                    switch (z)
                    {
                        case 0:
                        case 1:
                            var chunk7 = Haggle.chunk("best", Haggle.customerDeclineCard(c, h));
                            var x4 = x;
                            var y4 = y;
                            var z4 = z+1;
                            var self4 = Haggle.onPlayerSuggestCardHook(new CardHook(x4, y4, z4), chunk7);
                            var ret7 = self4;
                            return FSharpOption<DomainTypes.Haggle>.Some(ret7);
                        default:
                            var chunk8 = Haggle.removeCardHook(Haggle.chunk("best2", Haggle.customerAcceptCard(c, h)));
                            var ret8 = chunk8;
                            return FSharpOption<DomainTypes.Haggle>.Some(ret8);
                    }
                default:
                    // Cards outside this art set return None so other handlers can respond.
                    return null;
            }
        }

        /// <summary>
        /// On give-up, holding any art card counts as a failed haggle; otherwise a separate give-up
        /// line is played.
        /// </summary>
        public static DomainTypes.Haggle dh(DomainTypes.Haggle h)
        {
            if (Infoscreen.hasCategory("art", h.customer.knownCards))
            {
                return Haggle.failHaggle(h);
            }
            else
            {
                return Haggle.chunk("playerGiveUpWithoutArt", h);
            }
        }

        /// <summary>
        /// Closure that fixes the three counters so each registration remembers how many offers
        /// have been made so far.
        /// </summary>
        [Serializable]
        private sealed class CardHook : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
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
