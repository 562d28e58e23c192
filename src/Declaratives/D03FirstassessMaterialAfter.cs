/*
 * Builds a material-assessment haggle whose card reaction depends on whether the magnifier tool
 * has been used. One curried card handler, taking a flag, covers both states. customize installs
 * it with false, and using the magnifier reinstalls it with true over the current haggle.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
  using System;
  using Microsoft.FSharp.Core;
  
  /// <summary>
  ///  This function is called after first assessment on materials & checking origin.
  /// </summary>
  public static class D03FirstassessMaterialAfter
  {
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
    { 
      // With the flag false, material cards are declined with eye and all other cards with focus.
      // With the flag true, material cards are accepted with accept, except green_24kGold, which
      // is declined with gold. In each case the reaction is applied first and the chunk is applied
      // to its result.
      FSharpFunc<Boolean, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> cardHook =
        FuncConvert.FromFunc<Boolean, DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(
          (t, c, hc) => FSharpOption<DomainTypes.Haggle>.Some(
            c.category == "material" ?
              t ?
                c.id == "green_24kGold" ?
                  Haggle.chunk("gold", Haggle.customerDeclineCard(c, hc)) :
                    Haggle.chunk("accept", Haggle.customerAcceptCard(c, hc)) :
                      Haggle.chunk("eye", Haggle.customerDeclineCard(c, hc)) :
                        Haggle.chunk("focus", Haggle.customerDeclineCard(c, hc))));
      // Tools other than magnifier return null, which is F# None. Every suggested price is
      // declined before the price chunk is added.
      return Haggle.onTool(
              FuncConvert.FromFunc<String, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(
                  (t, ht) => t == "magnifier" ?
                    FSharpOption<DomainTypes.Haggle>.Some(Haggle.onPlayerSuggestCardHook(cardHook.Invoke(true), ht)) : null),
                  Haggle.onPlayerDeclineDeal(
                    FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Haggle>((hd) => Haggle.chunk("playerGiveUp", hd)),
                      Haggle.onPlayerSuggestPriceHook(
                          FuncConvert.FromFunc<Double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, hp) => FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("price", Haggle.customerDeclinePrice(p, hp)))),
                          Haggle.onPlayerSuggestCardHook(cardHook.Invoke(false), h))));
    }
  }
}
