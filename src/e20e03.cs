/*
 * Holds one accept handler that, given a price and a haggle, appends the "accept" chunk and then
 * has the customer decline the deal.
 */
namespace VelmeRix.NoUmbrellasAllowed {
  using System;
  using Microsoft.FSharp.Core;
  
  
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class e20e03 {
    
    [Serializable()]
    internal sealed class OnPlayerAccept : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal OnPlayerAccept() {
      }
      
      public override DomainTypes.Haggle Invoke(double p, DomainTypes.Haggle h) {
        return Haggle.customerDeclineDeal(Haggle.chunk("accept", h));
      }
    }
  }
}
