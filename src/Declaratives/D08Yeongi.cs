/*
 * Adds a price hook to a haggle. The customer refuses any player price at or above twice the
 * estimated value of the cards the customer knows, and lower prices are left unhandled.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives {
    using Microsoft.FSharp.Core;
    
    
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class D08Yeongi {
        
        public static global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle customize(global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
            return Haggle.onPlayerSuggestPriceHook(new PriceThresholdClosure(), h);
        }
        
        internal sealed class PriceThresholdClosure : OptimizedClosures.FSharpFunc<double, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>> {
            
            internal PriceThresholdClosure() {
            }
            
            public override global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> Invoke(double p, global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle h) {
                // A null return is F#'s None, so lower prices fall through. With an estimate of 50
                // the threshold is 100: a price of 99 is passed on and 100 is refused.
                if (p < Infoscreen.estimatePrice(h.customer.knownCards) * 2d) {
                    return null;
                }
                // Steps run inside out: the chunk is added to h, then the price is declined, then
                // the context is cleared.
                return global::Microsoft.FSharp.Core.FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>.Some(Haggle.clearContext(Haggle.customerDeclinePrice(p, Haggle.chunk("300ormore", h))));
            }
        }
    }
}
