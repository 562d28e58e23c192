/*
 * Installs a card handler that reacts only to the blue_slightdmg card, making the customer speak
 * the slightdmg0105 chunk. customize copies every field of the haggle and sets only onCard.
 */
namespace VelmeRix.NoUmbrellasAllowed {
  using System;
  using Microsoft.FSharp.Core;
  
  
  /// <summary>
  ///This function, which defines the E01 D03 Card Reception Policy, gets called when a slightDmg card is presented to the player.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class e0103 {
    
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h) {
      FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> onCardGiven = new OnCardGiven();
      return new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(onCardGiven), h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
    }
    [Serializable()]
    internal sealed class OnCardGiven : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal OnCardGiven() {
      }
      
      public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card c, DomainTypes.Haggle h) {
        // The id comparison is ordinal and case-sensitive.
        if (string.Equals(c.id, "blue_slightdmg")) {
          DomainTypes.Haggle inAcceptCard = Customer.inHaggle(h, Customer.callChunk("slightdmg0105", h.customer));
          return FSharpOption<DomainTypes.Haggle>.Some(inAcceptCard);
        }
        // In C#, null is how an F# option None appears, so any other card produces no response
        // from this handler.
        return null;
      }
    }
  }
}
