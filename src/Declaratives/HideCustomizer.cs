/*
 * Adds two hooks to a haggle. A hide hook lets the player hide cards twice, each time with its own
 * chunk. A price hook reacts only to a price of exactly 110. The hide hook advances by registering
 * itself again with the next step number.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives {
    using Microsoft.FSharp.Core;
    
    
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class HideCustomizer {
        
        public static global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle customize(global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
            // Invoke(0) partially applies the step argument, giving the card-and-haggle function
            // that onHide takes. The hide hook is added before the price hook.
            return Haggle.onPlayerSuggestPriceHook(new Price110Closure(), Haggle.onHide(new HideCardSequenceClosure().Invoke(0), h));
        }
        
        internal sealed class HideCardSequenceClosure : OptimizedClosures.FSharpFunc<int, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            internal HideCardSequenceClosure() {
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(int n, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card c, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                // Step 0 plays onHide and step 1 plays onHide2. Each step hides c and registers
                // the next step. At step 2 the hook returns None, so a third hide goes unhandled.
                switch (n) {
                    case 0:
                        return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.onHide(Invoke(1), Haggle.playerHideCard(c, Haggle.chunk("onHide", h))));
                    case 1:
                        return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.onHide(Invoke(2), Haggle.playerHideCard(c, Haggle.chunk("onHide2", h))));
                    default:
                        return null;
                }
            }
        }
        
        internal sealed class Price110Closure : OptimizedClosures.FSharpFunc<double, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            internal Price110Closure() {
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(double p, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                // This is exact floating-point equality: 110 matches, but 109.99 or 110.01 does
                // not. Any other price returns None.
                if (p == 110d) {
                    return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.chunk("on110", h));
                }
                return null;
            }
        }
    }
}
