/*
 * Gives a haggle a fixed two-stage price negotiation. customize copies the incoming haggle and
 * swaps in a set of handlers: OfferResponse as the price handler, PlayerAcceptsOffer as the accept
 * handler, an empty tick-pipe list, and KeepHaggle as the idle handler. OfferResponse picks a
 * customer dialogue chunk from the offered price. An offer of exactly 230 makes it suggest 300 and
 * replace itself with FinalOfferResponse, which judges the next offer. Accepting always ends the
 * haggle as failed.
 */
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;

namespace VelmeRix.NoUmbrellasAllowed
{
  public static class e0101e
  {
    /// <summary>
    /// Builds a new haggle in which only onPrice, onAccept, tickPipes and onIdle differ from h;
    /// every other field is copied unchanged.
    /// </summary>
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
    {
      // The final-offer handler is created first so that OfferResponse can capture it and install
      // it later.
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> finalOffer = new FinalOfferResponse();
      FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> offer = new OfferResponse(finalOffer);
      var offerHandler = FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(offer);
      // Any tick pipes already on h are dropped and replaced by this empty list.
      var tickPipes = FSharpList<Tuple<TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Empty;
      // The identity function returns the haggle unchanged, so idle ticks do nothing.
      FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> keep = new KeepHaggle();
      return new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard,
        offerHandler, h.cardPipes, h.pricePipes, new PlayerAcceptsOffer(), h.onDecline, h.onAcceptAgain, h.onDeclineAgain,
        tickPipes, FSharpOption<FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>>.Some(keep), h.onTool, h.onTick, h.onHide);
    }

    [Serializable]
    internal sealed class FinalOfferResponse : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
    {
      /// <summary>
      /// Judges the second offer by price. For example, 250 is not at most 230 but is at most 300,
      /// so the customer declines with the "good_final" chunk. Up to 230 gives "lower", and
      /// anything above 300 gives "too_high_final". Each branch returns the result of
      /// Customer.inSomeHaggle directly.
      /// </summary>
      public override FSharpOption<DomainTypes.Haggle> Invoke(double price, DomainTypes.Haggle h)
      {
        if (price <= 230d)
          return Customer.inSomeHaggle(h, Customer.callChunk("lower", h.customer));
        if (price <= 300d)
          return Customer.inSomeHaggle(h, Customer.DeclineDeal(Customer.callChunk("good_final", h.customer)));
        return Customer.inSomeHaggle(h, Customer.callChunk("too_high_final", h.customer));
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

      /// <summary>
      /// Maps the price to a chunk: under 200 "very_low", under 230 "low", exactly 230 a
      /// counter-suggestion, under 350 "high", exactly 350 "guideline", and otherwise "too_high".
      /// The exact checks compare doubles with ==, so 230.01 falls through to "high". A NaN price
      /// fails every comparison and ends at "too_high". Every branch returns Some.
      /// </summary>
      public override FSharpOption<DomainTypes.Haggle> Invoke(double price, DomainTypes.Haggle h)
      {
        if (price < 200d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("very_low", h.customer)));
        if (price < 230d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("low", h.customer)));
        if (price == 230d)
        {
          // Suggests a price of 300 together with the "good" chunk.
          DomainTypes.Haggle r = Customer.inHaggle(h, Customer.suggestPrice(300d, "", Customer.callChunk("good", h.customer)));
          // The copy is built from r, not h, so the dialogue just produced is kept. Only onPrice
          // changes, so the next price goes to FinalOfferResponse.
          DomainTypes.Haggle next = new DomainTypes.Haggle(r.customerId, r.tickCount, r.status, r.item, r.customer, r.offer, r.playerCards, r.history, r.dialogue, r.onCard,
            FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(finalOffer),
            r.cardPipes, r.pricePipes, r.onAccept, r.onDecline, r.onAcceptAgain, r.onDeclineAgain, r.tickPipes, r.onIdle, r.onTool, r.onTick, r.onHide);
          return FSharpOption<DomainTypes.Haggle>.Some(next);
        }
        if (price < 350d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("high", h.customer)));
        if (price == 350d)
          return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("guideline", h.customer)));
        return FSharpOption<DomainTypes.Haggle>.Some(Customer.inHaggle(h, Customer.callChunk("too_high", h.customer)));
      }
    }
    [Serializable]
    internal sealed class PlayerAcceptsOffer : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>
    {
      /// <summary>
      /// The price is ignored, and accepting always produces a failed haggle.
      /// </summary>
      public override DomainTypes.Haggle Invoke(double price, DomainTypes.Haggle h)
      {
        // The status is set to Fail before inHaggle is called, so the declined result starts from
        // a failed copy rather than from h.
        var failed = new DomainTypes.Haggle(h.customerId, h.tickCount, HaggleStatus.Fail, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
        return Customer.inHaggle(failed, Customer.DeclineDeal(Customer.callChunk("player_accept", h.customer)));
      }
    }
  }
}
