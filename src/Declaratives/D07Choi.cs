/*
 * Judges a price the player suggests and returns the updated haggle, always wrapped in Some. A
 * price at least twice the customer's estimate is declined. On the first two such tries, a
 * suggest-price hook re-enters ph with a higher round count, and the third ends the deal. Lower
 * prices are accepted from 30 upward and refused below that.
 */
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
  public static class D07Choi
  {
    /// <summary>
    /// n counts earlier overpriced offers: 0 and 1 allow another try, and any other value,
    /// negatives included, falls to the closing branch.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> ph(int n, double p, DomainTypes.Haggle h)
    {
      // This check runs before the fixed thresholds, so a price above 45 is still refused when it
      // is too high for the estimate. With an estimate of 20, a price of 40 is declined, while 39
      // is accepted through the 30 branch.
      if (p >= Infoscreen.estimatePrice(h.customer.knownCards) * 2)
      {
        // Every overpriced branch builds on this declined haggle, not on h.
        var declined = Haggle.customerDeclinePrice(p, h);
        switch (n)
        {
          case 0:
            FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> steps1, chunk1;
            string text1;

            text1 = "p100_1";
            chunk1 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => Haggle.chunk(text1, hg));
            FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> hook1;
            FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> next1;
            // round1 is captured and passed as n when the player suggests again, so a second
            // overpriced offer reaches case 1.
            var round1 = 1;
            next1 = FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(np =>
              FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(nh => D07Choi.ph(round1, np, nh)));
            hook1 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => Haggle.onPlayerSuggestPriceHook(next1, hg));
            // The chunk is applied before the hook is registered, and the result is wrapped in
            // Some and applied to the declined haggle.
            steps1 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => hook1.Invoke(chunk1.Invoke(hg)));
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> wrap1;
            wrap1 = FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(FSharpOption<DomainTypes.Haggle>.Some);
            return FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(hg => wrap1.Invoke(steps1.Invoke(hg))).Invoke(declined);
          case 1:
            FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> steps2, chunk2;
            string text2;

            text2 = "p100_2";
            chunk2 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => Haggle.chunk(text2, hg));
            FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> hook2;
            FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> next2;
            // Passing 2 sends a third overpriced offer to the default branch.
            var round2 = 2;
            next2 = FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(np =>
              FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(nh => D07Choi.ph(round2, np, nh)));
            hook2 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => Haggle.onPlayerSuggestPriceHook(next2, hg));
            steps2 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => hook2.Invoke(chunk2.Invoke(hg)));
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> wrap2;
            wrap2 = FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(FSharpOption<DomainTypes.Haggle>.Some);
            return FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(hg => wrap2.Invoke(steps2.Invoke(hg))).Invoke(declined);
          default:
            FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> steps3, chunk3;
            string text3;

            text3 = "p100_3";
            chunk3 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => Haggle.chunk(text3, hg));
            FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> decline3;

            // No suggest-price hook is set here, so after the p100_3 chunk the customer declines
            // the whole deal instead of inviting another offer.
            decline3 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(haggle => Haggle.customerDeclineDeal(haggle));
            steps3 = FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(hg => decline3.Invoke(chunk3.Invoke(hg)));
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> wrap3;
            wrap3 = FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(arg0 => FSharpOption<DomainTypes.Haggle>.Some(arg0));
            return FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(hg => wrap3.Invoke(steps3.Invoke(hg))).Invoke(declined);
        }
      }

      // This is reached only when p is below twice the estimate, and the chunk is applied before
      // the acceptance. With an estimate of 30, a price of 50 lands here.
      if (p >= 45)
      {
        return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptPrice(p, Haggle.chunk("p45", h)));
      }

      if (p >= 30)
      {
        return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptPrice(p, Haggle.chunk("p30", h)));
      }

      // Below 30, the low chunk is played, then the price and the whole deal are declined, with no
      // retry.
      return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerDeclinePrice(p, Haggle.chunk("low", h))));
    }
  }
}
