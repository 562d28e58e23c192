/*
 * Sets up a haggle in which the customer reacts to the player's suggested price by band, and in
 * which the player can give up. customize copies every field of the incoming haggle, replacing
 * only onPrice with OnPriceSuggest. It then registers OnPlayerGiveUp through
 * Haggle.onPlayerDeclineDeal. OnPriceSuggest returns Some on every path, so each suggestion gets a
 * response: a refusal chunk for prices outside the accepted band, or an acceptance.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives {
  using System;
  using Microsoft.FSharp.Core;
  
  
  /// <summary>
  ///This function, which defines the Stock Hue Flow, only gets called when the player declines a deal necessitating further haggling.
  ///It doesn't necessitate any drawing, unlike the Darcy flow.
  ///</summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class D012StockHue {
    
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h) {
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> onPriceSuggest2 = new OnPriceSuggest();
      FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> onPlayerDeclineDeal = new OnPlayerGiveUp();
      // The record is rebuilt positionally, so the argument order must match the Haggle
      // constructor. The onPrice slot is the only one that changes.
      return Haggle.onPlayerDeclineDeal(onPlayerDeclineDeal, new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(onPriceSuggest2), h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide));
    }
    [Serializable()]
    internal sealed class PriceLimit : OptimizedClosures.FSharpFunc<double, double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal PriceLimit() {
      }
      
      public override FSharpOption<DomainTypes.Haggle> Invoke(double pp, double p, DomainTypes.Haggle h) {
        if (p < pp) {
          DomainTypes.Haggle inDeclinePrice1 = Customer.inHaggle(h, Customer.callChunk("toolow01022", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inDeclinePrice1);
        }
        if (p > 70d) {
          DomainTypes.Haggle inDeclinePrice2 = Customer.inHaggle(h, Customer.callChunk("toomuch010202", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inDeclinePrice2);
        }
        return Customer.inSomeHaggle(h, Customer.AcceptDeal(p, Customer.callChunk("success", h.customer)));
      }
    }
    [Serializable()]
    internal sealed class OnPriceSuggest : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal OnPriceSuggest() {
      }
      
      public override FSharpOption<DomainTypes.Haggle> Invoke(double p, DomainTypes.Haggle h) {
        double priceSuggest = p;
        // The checks run in this order, so 60 hits the 56 branch before the 40 one. For example,
        // 27.9 gives e27, 45 gives e40 and 56 gives e56.
        if (priceSuggest < 28d) {
          DomainTypes.Haggle inPrice1 = Customer.inHaggle(h, Customer.callChunk("e27", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inPrice1);
        }
        if (priceSuggest >= 56d) {
          DomainTypes.Haggle inPrice2 = Customer.inHaggle(h, Customer.callChunk("e56", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inPrice2);
        }
        if (priceSuggest >= 40d) {
          DomainTypes.Haggle inPrice3 = Customer.inHaggle(h, Customer.callChunk("e40", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inPrice3);
        }
        // Only prices from 28 up to but not including 40 reach this line. For 35, the "success"
        // chunk is added first and then the customer accepts 35.
        DomainTypes.Haggle inPrice = Haggle.customerAcceptPrice(priceSuggest, Haggle.chunk("success", h));
        return FSharpOption<DomainTypes.Haggle>.Some(inPrice);
      }
    }
    [Serializable()]
    internal sealed class OnPlayerGiveUp : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal OnPlayerGiveUp() {
      }
      
      public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) {
        // Giving up only appends the "playerGiveUp" chunk to the haggle.
        return Haggle.chunk("playerGiveUp", h);
      }
    }
  }
}
