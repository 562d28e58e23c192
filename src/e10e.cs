/*
 * Replaces all four accept and decline handlers of a haggle, so every accept or decline outcome
 * ends the haggle as failed. Each handler copies the haggle with status Fail. It then has the
 * customer decline, using the "player_accept" or "player_decline" chunk taken from the customer
 * after Customer.clearPresentation. The "again" handlers behave the same as the first-time ones.
 */
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Core;
using System;

namespace VelmeRix.NoUmbrellasAllowed
{
  public static class e10e
  {
    /// <summary>
    /// Only onAccept, onDecline, onAcceptAgain and onDeclineAgain change. All other fields,
    /// including onPrice, are copied from h.
    /// </summary>
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
    {
      return new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes,
        new PlayerAccepts(), new PlayerDeclines(), new PlayerAcceptsAgain(), new PlayerDeclinesAgain(),
        h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
    }

    [Serializable]
    internal sealed class PlayerAccepts : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>
    {
      public override DomainTypes.Haggle Invoke(double price, DomainTypes.Haggle h)
      {
        // The cleared customer is used only to fetch the chunk. The failed copy itself still holds
        // the original h.customer.
        var failed = new DomainTypes.Haggle(h.customerId, h.tickCount, HaggleStatus.Fail, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_accept", Customer.clearPresentation(h.customer))));
      }
    }
    [Serializable]
    internal sealed class PlayerDeclines : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
    {
      /// <summary>
      /// Declining takes no price. Like accepting, it sets Fail and uses the "player_decline"
      /// chunk.
      /// </summary>
      public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
      {
        var failed = new DomainTypes.Haggle(h.customerId, h.tickCount, HaggleStatus.Fail, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_decline", Customer.clearPresentation(h.customer))));
      }
    }
    [Serializable]
    internal sealed class PlayerAcceptsAgain : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>
    {
      /// <summary>
      /// This body is the same as PlayerAccepts, so a repeated accept gets the same outcome as the
      /// first one.
      /// </summary>
      public override DomainTypes.Haggle Invoke(double price, DomainTypes.Haggle h)
      {
        var failed = new DomainTypes.Haggle(h.customerId, h.tickCount, HaggleStatus.Fail, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_accept", Customer.clearPresentation(h.customer))));
      }
    }
    [Serializable]
    internal sealed class PlayerDeclinesAgain : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
    {
      /// <summary>
      /// This body is the same as PlayerDeclines, so a repeated decline also fails the haggle with
      /// "player_decline".
      /// </summary>
      public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
      {
        var failed = new DomainTypes.Haggle(h.customerId, h.tickCount, HaggleStatus.Fail, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_decline", Customer.clearPresentation(h.customer))));
      }
    }
  }
}
