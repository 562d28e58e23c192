/*
 * Ends a haggle in one of two ways, and its customize method attaches a DeclineDealHook to the
 * player's decline of a deal. The haggle fails only when the customer knows all four listed cards;
 * otherwise the playerGiveUpWithoutDetail chunk is played.
 */
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
  public static partial class D062BrandHue
  {
    public static DomainTypes.Haggle dh(DomainTypes.Haggle h)
    {
      FSharpFunc<string, bool> has;

      // has wraps the lookup in the customer's known cards, so each check below is one call.
      has = FSharpFunc<string, bool>.FromConverter(s => Infoscreen.has(s, h.customer.knownCards));
      bool knowsJunkPotential;
      // The checks form a chain that stops at the first missing card, so later cards are not
      // looked up once one is absent.
      if (has.Invoke("green_everbrown"))
        knowsJunkPotential = has.Invoke("blue_junkpotential");
      else
        knowsJunkPotential = false;
      bool knowsReputationHurt;
      if (knowsJunkPotential)
        knowsReputationHurt = has.Invoke("blue_reput_hurt");
      else
        knowsReputationHurt = false;
      bool knowsAll;
      if (knowsReputationHurt)
        knowsAll = has.Invoke("green_everbrown_wikatanus");
      else
        knowsAll = false;
      if (knowsAll)
        return Haggle.failHaggle(h);
      else
        return Haggle.chunk("playerGiveUpWithoutDetail", h);
    }

    public static DomainTypes.Haggle customize(DomainTypes.Haggle h) =>
      Haggle.onPlayerDeclineDeal(new DeclineDealHook(), h);
  }
}
