/*
 * Configures a haggle in which the player must offer exactly 190 before the customer makes a
 * counter-offer, and in which a player acceptance ends the deal. customize builds the closures and
 * then wraps the haggle in nested calls. setPriceStopper runs first and onIdle runs last, and each
 * call wraps the haggle returned by the one before it. An offer of 190 declines the price, makes
 * the customer suggest 240 and swaps the price stopper to AfterCounterOffer. That closure sorts
 * the player's next price into four bands.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives {
  using System;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Core;
  
  
  /// <summary>
  ///This function, which defines the Darcy Haggle Flow, gets called immediately after the player gives a card in reponse
  ///to the demand.
  ///</summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class D011HaggleDarcy {
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Declarative functions are actually pretty simple, just a lot of them.")]
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h) {
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onPlayerAccept = new OnPlayerAccept();
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> afterCounterOffer = new AfterCounterOffer();
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onPriceSuggest1 = new OnPriceSuggest(afterCounterOffer);
      return Haggle.onIdle(null, Haggle.onTickHook(new TickHook(), Haggle.onTick(FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Empty, Haggle.onPlayerAccept(onPlayerAccept, Pipe.emptyPricePipe(Pipe.setPriceStopper(onPriceSuggest1, h))))));
    }
    [Serializable()]
    internal sealed class OnPlayerAccept : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal OnPlayerAccept() {
      }
      
      public override DomainTypes.Haggle Invoke(double p, DomainTypes.Haggle h) {
        // The "accept" chunk is added to the haggle before the customer declines the whole deal.
        return Haggle.customerDeclineDeal(Haggle.chunk("accept", h));
      }
    }
    [Serializable()]
    internal sealed class AfterCounterOffer : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal AfterCounterOffer() {
      }
      
      public override DomainTypes.Haggle Invoke(double p, DomainTypes.Haggle h) {
        double x = p;
        // Bands are checked from the lowest up with strict less-than. So 188.5 gives e229, 189
        // gives e239, 199 gives e299, and 239 or more gives e301.
        if (x < 189d) {
          return Haggle.chunk("e229", Haggle.customerDeclinePrice(x, h));
        }
        if (x < 199d) {
          return Haggle.chunk("e239", Haggle.customerDeclinePrice(x, h));
        }
        if (x < 239d) {
          // This is the only band that ends the negotiation. Its chunk is added before
          // customerDeclineDeal, while the other bands decline just the price and add their chunk
          // afterward. For example, 220 produces e299 and a declined deal.
          return Haggle.customerDeclineDeal(Haggle.chunk("e299", h));
        }
        return Haggle.chunk("e301", Haggle.customerDeclinePrice(x, h));
      }
    }
    [Serializable()]
    internal sealed class OnPriceSuggest : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      /// <summary>
      /// Holds the AfterCounterOffer closure passed in by customize, which becomes the price
      /// stopper once 190 is offered.
      /// </summary>
      public FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onPriceSuggest2;
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal OnPriceSuggest(FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onPriceSuggest2) {
        this.onPriceSuggest2 = onPriceSuggest2;
      }
      
      public override DomainTypes.Haggle Invoke(double p, DomainTypes.Haggle h) {
        // The comparison is exact floating-point, so only 190 itself passes. An offer of 189.99 or
        // 190.01 is declined with "no", and no new stopper is set here.
        if (p != 190d) {
          return Haggle.chunk("no", Haggle.customerDeclinePrice(p, h));
        }
        // The calls run inside out: decline the offered price, add "yes", have the customer
        // suggest 240 with an empty string argument, then install AfterCounterOffer for the next
        // suggestion.
        return Pipe.setPriceStopper(onPriceSuggest2, Haggle.customerSuggestPrice(240d, "", Haggle.chunk("yes", Haggle.customerDeclinePrice(p, h))));
      }
    }
    [Serializable()]
    internal sealed class TickHook : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal TickHook() {
      }
      
      public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) {
        // Returns the haggle unchanged, wrapped in Some, on every tick.
        return FSharpOption<DomainTypes.Haggle>.Some(h);
      }
    }
  }
}
