/*
 * Runs a two-round price haggle. customize installs OnPriceSuggest as onPrice and gives it
 * PriceLimit. A first suggestion below 50, or at 70 and above, gets a refusal chunk. One from 50
 * up to but not including 70 makes the customer ask for a more generous price, and onPrice is
 * replaced by PriceLimit with that first price bound as its floor. In the second round, a price
 * below the first one or above 70 is refused, and any other price closes the deal.
 */
namespace VelmeRix.NoUmbrellasAllowed {
  using System;
  using Microsoft.FSharp.Core;
  
  
  /// <summary>
  ///This function, which defines the E01 D03 Haggle logic, is the special Toby day Toby Bestel Family purchase haggling requirement.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class e0103t {
    
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h) {
      FSharpFunc<double, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> calculatePriceStopper1 = new PriceLimit();
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> suggestThousand2 = new OnPriceSuggest(calculatePriceStopper1);
      return new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(suggestThousand2), h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
    }
    [Serializable()]
    internal sealed class PriceLimit : OptimizedClosures.FSharpFunc<double, double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal PriceLimit() {
      }
      
      public override FSharpOption<DomainTypes.Haggle> Invoke(double pp, double p, DomainTypes.Haggle h) {
        // pp is the first-round price, bound in by partial application. For example, after a first
        // offer of 55, a second offer of 52 gives toolow01022.
        if (p < pp) {
          DomainTypes.Haggle inDeclinePrice1 = Customer.inHaggle(h, Customer.callChunk("toolow01022", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inDeclinePrice1);
        }
        // This check is strictly greater-than, while the first round uses >= 70. So 70 is accepted
        // here even though it was refused as a first offer.
        if (p > 70d) {
          DomainTypes.Haggle inDeclinePrice2 = Customer.inHaggle(h, Customer.callChunk("toomuch010202", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inDeclinePrice2);
        }
        // For example, a first offer of 55 followed by 65 calls the success chunk and accepts the
        // deal at 65, wrapped in Some by inSomeHaggle.
        return Customer.inSomeHaggle(h, Customer.AcceptDeal(p, Customer.callChunk("success", h.customer)));
      }
    }
    [Serializable()]
    internal sealed class OnPriceSuggest : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> {
      
      /// <summary>
      /// Holds the PriceLimit closure; applying it to one price yields the two-argument handler for
      /// the second round.
      /// </summary>
      public FSharpFunc<double, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> suggestThousand2;
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal OnPriceSuggest(FSharpFunc<double, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> suggestThousand2) {
        this.suggestThousand2 = suggestThousand2;
      }
      
      public override FSharpOption<DomainTypes.Haggle> Invoke(double p, DomainTypes.Haggle h) {
        if (p < 50d) {
          DomainTypes.Haggle inDeclinePrice = Customer.inHaggle(h, Customer.callChunk("toolow0102", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inDeclinePrice);
        }
        // The refusal branches here do not rebind onPrice, so this closure keeps handling
        // suggestions until one falls from 50 to under 70.
        if (p >= 70d) {
          DomainTypes.Haggle inSuggestPrice1 = Customer.inHaggle(h, Customer.callChunk("toomuch010201", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inSuggestPrice1);
        }
        DomainTypes.Haggle askCustomerToOffer = askForPriceSuggest.askForMoreGenerous(h);
        // Copies the haggle returned by askForMoreGenerous and swaps only onPrice.
        // suggestThousand2.Invoke(p) fixes p as PriceLimit's floor pp.
        DomainTypes.Haggle askForPriceSuggest1 = new DomainTypes.Haggle(askCustomerToOffer.customerId, askCustomerToOffer.tickCount, askCustomerToOffer.status, askCustomerToOffer.item, askCustomerToOffer.customer, askCustomerToOffer.offer, askCustomerToOffer.playerCards, askCustomerToOffer.history, askCustomerToOffer.dialogue, askCustomerToOffer.onCard, FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(suggestThousand2.Invoke(p)), askCustomerToOffer.cardPipes, askCustomerToOffer.pricePipes, askCustomerToOffer.onAccept, askCustomerToOffer.onDecline, askCustomerToOffer.onAcceptAgain, askCustomerToOffer.onDeclineAgain, askCustomerToOffer.tickPipes, askCustomerToOffer.onIdle, askCustomerToOffer.onTool, askCustomerToOffer.onTick, askCustomerToOffer.onHide);
        return FSharpOption<DomainTypes.Haggle>.Some(askForPriceSuggest1);
      }
    }
  }
}
