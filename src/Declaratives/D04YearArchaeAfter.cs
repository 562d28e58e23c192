namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
  using System;
  using Microsoft.FSharp.Core;
  
  /// <summary>
  ///  This funciton is called after archaeologist' buying.
  ///  Supporting two players.
  ///  In A (material assessment then higher value), finding the Mindows Windows means losing A.
  ///  In B (material assessment then lower value), not finding the archae card (like blue_archae_evidence) means B rejects.
  /// </summary>
  public static class D04YearArchaeAfter
  {
    
    /// <summary>
    /// Installs three hooks on the given haggle and returns the result: decline-deal, price and
    /// card. The card hook is applied first to h, then the price hook, then the decline hook wraps
    /// both.
    /// </summary>
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
    {
      return Haggle.onPlayerDeclineDeal(
          FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Haggle>(
            (hd) => {
              // A means neither gray_poster nor blue_archae is on the infoscreen.
              FSharpFunc<DomainTypes.Haggle, Boolean> is_A = FuncConvert.FromFunc<DomainTypes.Haggle, Boolean>((x) => !Infoscreen.has("gray_poster", x.customer.knownCards) && !Infoscreen.has("blue_archae", x.customer.knownCards));
              // B needs blue_archae present as well as gray_poster absent, so A and B never overlap.
              FSharpFunc<DomainTypes.Haggle, Boolean> is_B = FuncConvert.FromFunc<DomainTypes.Haggle, Boolean>((x) => !Infoscreen.has("gray_poster", x.customer.knownCards) && Infoscreen.has("blue_archae", x.customer.knownCards));
              DomainTypes.Haggle h1 = hd; DomainTypes.Haggle h2 = h1;
              // With gray_poster present, the haggle fails.
              if (is_A.Invoke(h2))
                return Haggle.chunk("playerGiveUpOnMindows", h2);
              else if (is_B.Invoke(h2))
                return Haggle.chunk("playerGiveUpWithoutArchae", h2);
              else
                return Haggle.failHaggle(hd);
            }),
        Haggle.onPlayerSuggestPriceHook(
          FuncConvert.FromFunc<Double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(
            (p, hp) => {
              // Without gray_poster the price is refused with price1. With blue_archae as well,
              // None lets the offer pass. Otherwise price2 plays before the refusal and the
              // context is cleared.
              if (!Infoscreen.has("gray_poster", hp.customer.knownCards))
                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("price1", Haggle.customerDeclinePrice(p, hp)));
              else if (Infoscreen.has("blue_archae", hp.customer.knownCards))
                return null;
              else
                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.clearContext(Haggle.customerDeclinePrice(p, Haggle.chunk("price2", hp))));
            }), 
          Haggle.onPlayerSuggestCardHook(
            FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(
              (c, hc) => {
                // Only blue_archae gets a scripted reaction here. It is refused while gray_poster
                // is absent and accepted once it is present.
                switch (c.id) {
                  case "blue_archae":
                    if (!Infoscreen.has("gray_poster", hc.customer.knownCards))
                      return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk("blue_archae", hc)));
                    else
                      return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptCard(c, Haggle.chunk("blue_archae2", hc)));
                  // Any other card returns None, so this hook gives it no scripted reaction.
                  default:
                    return null;
                }
              }),
            h)));
    }

  }
}
