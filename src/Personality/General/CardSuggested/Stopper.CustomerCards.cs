using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.CardSuggested
{
  public static partial class Stopper
  {
    /// <summary>
    /// The customer already holds this very card: it tells them nothing new.
    /// </summary>
    public static DomainTypes.Haggle customerHasExactCard(DomainTypes.Card card, DomainTypes.Haggle haggle)
    {
      return Haggle.customerDeclineCard(card, Haggle.customerSay("HasExactCard", haggle));
    }

    /// <summary>
    /// The customer's own card of the category ranks above the offered one, so the offer is
    /// turned down.
    /// </summary>
    public static DomainTypes.Haggle customerHasSuperiorCard(DomainTypes.Card card, DomainTypes.Card owned, DomainTypes.Haggle haggle)
    {
      return Haggle.customerDeclineCard(card, Haggle.customerSay("HasSuperiorCard", haggle));
    }

    /// <summary>
    /// The offered card ranks above the customer's own card of the category, so it is taken.
    /// </summary>
    public static DomainTypes.Haggle customerHasInferiorCard(DomainTypes.Card card, DomainTypes.Haggle haggle)
    {
      return Haggle.customerAcceptCard(card, Haggle.customerSay("HasInferiorCard", haggle));
    }
  }
}
