using DomainTypes;
using Microsoft.FSharp.Core;
using System;

namespace VelmeRix.NoUmbrellasAllowed
{
  /// <summary>
  /// Every accept or decline by the player, first or repeated, ends the deal as failed.
  /// </summary>
  public static class e10e
  {
    public static Haggle bmk(Haggle h)
    {
      // Only the four player-response slots are replaced; every other field of the haggle is
      // carried over unchanged.
      return new Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev,
        new PlayerAccepts(), new PlayerDeclines(), new PlayerAcceptsAgain(), new PlayerDeclinesAgain(),
        h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
    }

    [Serializable]
    internal sealed class PlayerAccepts : OptimizedClosures.FSharpFunc<double, Haggle, Haggle>
    {
      public override Haggle Invoke(double price, Haggle h)
      {
        // The status is set to Fail before the reaction is applied, so the decline reaction runs
        // on a haggle that has already failed.
        var failed = new Haggle(h.cej, h.cek, HaggleStatus.Fail, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
        // The offered price is ignored; the customer clears the presentation, plays
        // "player_accept" and declines.
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_accept", Customer.clearPresentation(h.cen))));
      }
    }
    [Serializable]
    internal sealed class PlayerDeclines : FSharpFunc<Haggle, Haggle>
    {
      public override Haggle Invoke(Haggle h)
      {
        var failed = new Haggle(h.cej, h.cek, HaggleStatus.Fail, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
        // Same failure path as an accept, but plays "player_decline".
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_decline", Customer.clearPresentation(h.cen))));
      }
    }
    [Serializable]
    internal sealed class PlayerAcceptsAgain : OptimizedClosures.FSharpFunc<double, Haggle, Haggle>
    {
      public override Haggle Invoke(double price, Haggle h)
      {
        // Same as the first accept, so a repeated accept also fails the deal.
        var failed = new Haggle(h.cej, h.cek, HaggleStatus.Fail, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_accept", Customer.clearPresentation(h.cen))));
      }
    }
    [Serializable]
    internal sealed class PlayerDeclinesAgain : FSharpFunc<Haggle, Haggle>
    {
      public override Haggle Invoke(Haggle h)
      {
        var failed = new Haggle(h.cej, h.cek, HaggleStatus.Fail, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
        // A repeated decline fails the deal as well.
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_decline", Customer.clearPresentation(h.cen))));
      }
    }
  }
}
