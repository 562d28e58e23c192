/*
 * Scripts a haggle around two cards, blue_nationalhis and blue_pop, by chaining hooks. Each hook
 * registers a successor that carries the next count. Price offers are refused with a "more" chunk
 * at most twice. They stop being handled once the player knows either card, or once any card offer
 * has been handled, because each card branch removes the price hook. For each card, the first
 * offer is declined, the second accepted and later ones return None. The counts live only in the
 * closure objects, which forward them back to the static resolvers.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives {
    using Microsoft.FSharp.Core;
    
    
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class D11PrivateAfter {
        
        /// <summary>
        /// x counts the price offers already refused. At 0 or 1 the price is refused and a hook at
        /// x + 1 is registered; at 2 or more None is returned, so a third offer goes unhandled. p
        /// is never compared with anything, so any price is refused.
        /// </summary>
        public static global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> ResolvePriceOffer(int x, double p, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
            // This is checked before the count, so if the player knows either card every price
            // offer returns None, whatever x is.
            if ((Haggle.playerKnows("blue_nationalhis", h) || Haggle.playerKnows("blue_pop", h))) {
                return null;
            }
            switch (x) {
                case 0:
                case 1:
                    // The chunk is added first, then p is declined, then the successor hook is
                    // registered and finally the context is cleared.
                    return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.clearContext(Haggle.onPlayerSuggestPriceHook(new PriceHaggleClosure(x + 1), Haggle.customerDeclinePrice(p, Haggle.chunk("more", h)))));
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Hide hook: x and y select which card, if hidden, ends the customer's reaction with a
        /// specific chunk. Once both cards are on h.playerCards the hide hook is removed instead.
        /// </summary>
        public static global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> ResolveHideOffer(bool x, bool y, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card c, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
            // This runs before x and y are read, so once the player holds both cards any hide
            // plays onHide and removes the hook, whichever card was hidden.
            if ((Infoscreen.has("blue_nationalhis", h.playerCards) && Infoscreen.has("blue_pop", h.playerCards))) {
                return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.removeHideHook(Haggle.chunk("onHide", h)));
            }
            // When x is set, only hiding blue_nationalhis gives a result, and y is not consulted.
            // For example, with x and y both true, hiding blue_pop returns None.
            if (x) {
                switch (c.id) {
                    case "blue_nationalhis":
                        return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.chunk("hueStopNH", h));
                    default:
                        return null;
                }
            }
            // This is reached only when x is false. Hiding any card other than blue_pop returns
            // None here.
            if (y) {
                switch (c.id) {
                    case "blue_pop":
                        return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.chunk("hueStopP", h));
                    default:
                        return null;
                }
            }
            if ((Infoscreen.has("blue_nationalhis", h.playerCards) && Infoscreen.has("blue_pop", h.playerCards))) {
                return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.removeHideHook(Haggle.chunk("onHide", h)));
            }
            return null;
        }
        
        /// <summary>
        /// x counts offers of blue_nationalhis and y counts offers of blue_pop. The offered card
        /// picks which count is read, and the other count is carried unchanged into the next hook.
        /// At count 0 the card is declined with hueStop and at 1 accepted with happy. From 2 on, or
        /// for any other card, None is returned. Each handled offer also removes the price hook.
        /// </summary>
        public static global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> ResolveCardOffer(int x, int y, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card c, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
            switch (c.id) {
                case "blue_nationalhis":
                    switch (x) {
                        case 0:
                            // The decline or accept is applied before the chunk, and the new card
                            // hook is registered before the price hook is removed. Traced from (0,
                            // 0): offering blue_nationalhis declines it and registers (1, 0).
                            // Offering it again accepts it and registers (2, 0). A third offer of
                            // it returns None, while blue_pop is still at 0.
                            return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.removePriceHook(Haggle.onPlayerSuggestCardHook(new CardClosureOne(1, y), Haggle.chunk("hueStop", Haggle.customerDeclineCard(c, h)))));
                        case 1:
                            return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.removePriceHook(Haggle.onPlayerSuggestCardHook(new CardClosureTwo(2, y), Haggle.chunk("happy", Haggle.customerAcceptCard(c, h)))));
                        default:
                            return null;
                    }
                
                case "blue_pop":
                    switch (y) {
                        case 0:
                            // For this card the roles swap: x stays as the first argument and the
                            // second slot, y, carries the count, 1 after a decline and 2 after an
                            // accept.
                            return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.removePriceHook(Haggle.onPlayerSuggestCardHook(new CardClosureThree(x, 1), Haggle.chunk("hueStop", Haggle.customerDeclineCard(c, h)))));
                        case 1:
                            return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.removePriceHook(Haggle.onPlayerSuggestCardHook(new CardClosureFour(x, 2), Haggle.chunk("happy", Haggle.customerAcceptCard(c, h)))));
                        default:
                            return null;
                    }
                
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Outcome depends on whether both cards are known from either source, h.customer.knownCards or h.playerCards;
        /// only then does the haggle fail outright.
        /// </summary>
        public static global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle ResolveGiveUp(global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
            bool knowsPop = Infoscreen.has("blue_pop", h.customer.knownCards) || Infoscreen.has("blue_pop", h.playerCards);
            bool knowsBoth = knowsPop && (Infoscreen.has("blue_nationalhis", h.customer.knownCards) || Infoscreen.has("blue_nationalhis", h.playerCards));
            // If the customer knows blue_pop and the player holds blue_nationalhis, both count as
            // known and the haggle fails. If only blue_pop is known, just the
            // playerGiveUpWithoutPopHist chunk is added.
            if (knowsBoth) {
                return Haggle.failHaggle(h);
            }
            return Haggle.chunk("playerGiveUpWithoutPopHist", h);
        }
        
        /// <summary>
        /// Holds the count of refused price offers and forwards it as x to ResolvePriceOffer. That
        /// call registers a new closure with the next count instead of changing this one.
        /// </summary>
        internal sealed class PriceHaggleClosure : OptimizedClosures.FSharpFunc<double, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            public int Step;
            
            internal PriceHaggleClosure(int step) {
                this.Step = step;
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(double p, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                return D11PrivateAfter.ResolvePriceOffer(Step, p, h);
            }
        }
        
        /// <summary>
        /// Forwards Step and Variant unchanged as the x and y of ResolveCardOffer. It is built with
        /// Step 1 after blue_nationalhis was declined.
        /// </summary>
        internal sealed class CardClosureOne : OptimizedClosures.FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            public int Step;
            
            public int Variant;
            
            internal CardClosureOne(int step, int variant) {
                this.Step = step;
                this.Variant = variant;
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card c, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                return D11PrivateAfter.ResolveCardOffer(Step, Variant, c, h);
            }
        }
        
        /// <summary>
        /// Forwards the same way as CardClosureOne. It is built with Step 2 after blue_nationalhis
        /// was accepted, so any further offer of that card returns None.
        /// </summary>
        internal sealed class CardClosureTwo : OptimizedClosures.FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            public int Step;
            
            public int Variant;
            
            internal CardClosureTwo(int step, int variant) {
                this.Step = step;
                this.Variant = variant;
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card c, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                return D11PrivateAfter.ResolveCardOffer(Step, Variant, c, h);
            }
        }
        
        /// <summary>
        /// Forwards the same way, but here Step holds the unchanged blue_nationalhis count and
        /// Variant is 1 after blue_pop was declined.
        /// </summary>
        internal sealed class CardClosureThree : OptimizedClosures.FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            public int Step;
            
            public int Variant;
            
            internal CardClosureThree(int step, int variant) {
                this.Step = step;
                this.Variant = variant;
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card c, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                return D11PrivateAfter.ResolveCardOffer(Step, Variant, c, h);
            }
        }
        
        /// <summary>
        /// Variant is 2 here, after blue_pop was accepted, so any further offer of blue_pop returns
        /// None.
        /// </summary>
        internal sealed class CardClosureFour : OptimizedClosures.FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            public int Step;
            
            public int Variant;
            
            internal CardClosureFour(int step, int variant) {
                this.Step = step;
                this.Variant = variant;
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card c, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                return D11PrivateAfter.ResolveCardOffer(Step, Variant, c, h);
            }
        }
    }
}
