using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;

namespace VelmeRix.NoUmbrellasAllowed
{
  public static class e0101e
  {
    /// <summary>
    /// Installs a two-stage offer handler. The first stage answers by price band and counters at
    /// 300; the second gives the final answers.
    /// </summary>
    public static DomainTypes.Haggle bml(DomainTypes.Haggle h)
    {
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> finalOffer = new FinalOfferResponse();
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> offer = new OfferResponse(finalOffer);
      var offerHandler = FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(offer);
      var tickPipes = FSharpList<Tuple<TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Empty;
      FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> keep = new KeepHaggle();
      // Tick pipes are reset to empty, and the keep function is an identity, so later steps leave
      // the haggle as it is.
      return new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces,
        offerHandler, h.ceu, h.cev, new PlayerAcceptsOffer(), h.cex, h.cey, h.cez,
        tickPipes, FSharpOption<FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>>.Some(keep), h.cfc, h.cfd, h.cfe);
    }

    [Serializable]
    internal sealed class FinalOfferResponse : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
    {
      public override FSharpOption<DomainTypes.Haggle> Invoke(double price, DomainTypes.Haggle h)
      {
        // At or below 230 the customer asks for less but keeps haggling. Up to 300 the deal is
        // declined after "good_final".
        if (price <= 230d)
          return Customer.inSomeHaggle(h, Customer.callChunk("lower", h.cen));
        if (price <= 300d)
          return Customer.inSomeHaggle(h, Customer.DeclineDeal(Customer.callChunk("good_final", h.cen)));
        // Above 300 the customer plays "too_high_final" without declining.
        return Customer.inSomeHaggle(h, Customer.callChunk("too_high_final", h.cen));
      }
    }
    [Serializable]
    internal sealed class KeepHaggle : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
    {
      public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
      {
        return h;
      }
    }
    [Serializable]
    internal sealed class OfferResponse : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
    {
      public FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> finalOffer;

      internal OfferResponse(FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> finalOffer)
      {
        this.finalOffer = finalOffer;
      }

      public override FSharpOption<DomainTypes.Haggle> Invoke(double price, DomainTypes.Haggle h)
      {
        // Bands are checked in ascending order. For example, 199 gives "very_low", 229 gives "low"
        // and 349 gives "high".
        if (price < 200d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("very_low", h.cen)));
        if (price < 230d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("low", h.cen)));
        // Only an exact 230 reaches this branch, because the comparisons are exact on doubles. A
        // value like 230.0001 falls into "high".
        if (price == 230d)
        {
          DomainTypes.Haggle r = Customer.inHaggle(h, Customer.suggestPrice(300d, "", Customer.callChunk("good", h.cen)));
          // The offer handler is swapped to finalOffer, so every later offer uses the final bands.
          DomainTypes.Haggle next = new DomainTypes.Haggle(r.cej, r.cek, r.cel, r.cem, r.cen, r.ceo, r.cep, r.ceq, r.cer, r.ces,
            FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(finalOffer),
            r.ceu, r.cev, r.cew, r.cex, r.cey, r.cez, r.cfa, r.cfb, r.cfc, r.cfd, r.cfe);
          return FSharpOption<DomainTypes.Haggle>.Some(next);
        }
        if (price < 350d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("high", h.cen)));
        // Only an exact 350 gives "guideline"; anything above it is "too_high".
        if (price == 350d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("guideline", h.cen)));
        return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("too_high", h.cen)));
      }
    }
    [Serializable]
    internal sealed class PlayerAcceptsOffer : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>
    {
      public override DomainTypes.Haggle Invoke(double price, DomainTypes.Haggle h)
      {
        // Accepting the counter price still fails the deal. Unlike the other routine, the
        // presentation is not cleared first.
        var failed = new DomainTypes.Haggle(h.cej, h.cek, HaggleStatus.Fail, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_accept", h.cen)));
      }
    }
  }
}
