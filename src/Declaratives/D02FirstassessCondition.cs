/*
 * Sets up a haggle in which the customer turns down most condition cards and every price.
 * customize stacks three handlers on the given haggle: the price handler innermost, then the card
 * handler, then the decline-deal handler, and returns the result.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
  using System;
  using Microsoft.FSharp.Core;
  
  /// <summary>
  ///  This function is called when the customer is waiting for player suggestion.
  ///  Damage assessment is supposed to fail here.
  /// </summary>
  public static class D02FirstassessCondition
  {
    public static DomainTypes.Haggle customize (
            DomainTypes.Haggle h)
    {
      // On declining, the outcome depends on the customer's known cards. If any card of category
      // condition is among them the haggle fails; otherwise the playerGiveUpWithoutDamage chunk
      // runs.
      return Haggle.onPlayerDeclineDeal(
          FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Haggle>(
            (hd) =>
                Infoscreen.hasCategory("condition", hd.customer.knownCards) ?
                  Haggle.failHaggle(hd) :
                  Haggle.chunk("playerGiveUpWithoutDamage", hd)), 
              Haggle.onPlayerSuggestCardHook(
            FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(
              (c, hc) => {
                // Each listed card has its chunk applied first, and the reaction is then applied
                // to that result. A null return is how F# represents None, so unlisted cards get
                // no result from this handler.
                switch (c.id) {
                  case "blue_slightdmg":
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk("sdmg", hc)));
                  case "blue_perfect":
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk("sdmg", hc)));
                  case "blue_fairlydmg":
                    // blue_fairlydmg is the only listed card that is not declined. After the fdmg
                    // chunk, both the card handler and the price handler are removed.
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.removePriceHook(Haggle.removeCardHook(Haggle.chunk("fdmg", hc))));
                  case "blue_novalue":
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk("novalue", hc)));
                  case "blue_junkpotential":
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk("novalue", hc)));
                  default:
                    return null;
                }
              }),
                 Haggle.onPlayerSuggestPriceHook(
            FuncConvert.FromFunc<Double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(
              (p, hp) => FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclinePrice(p, Haggle.chunk("wait", hp)))
              ),
                  h)));
    }
  }
}
