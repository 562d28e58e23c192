/*
 * Decides how a customer reacts to a suggested card. stopper is the entry point and splits on
 * whether the card's id is one the customer wants. For a wanted card, reactToTrueCard compares it
 * with the owned card of the same category. For an unwanted card, reactToWrongCard picks a
 * reaction from the sign of the profit that Infoscreen.isProfit computes against the customer's
 * known cards. customerDoesNotHaveCardMatchingCategory does the same when no owned card shares the
 * category.
 */
using System;
using Microsoft.FSharp.Core;
using FSharp.Data;
using Newtonsoft.Json;
using XPlot.Plotly;
using static System.Math;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static VelmeRix.NoUmbrellasAllowed.Infoscreen;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using static VelmeRix.NoUmbrellasAllowed.GeneralUtils;
using static VelmeRix.NoUmbrellasAllowed.Pipe;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.CardSuggested
{
  public static partial class Stopper
  {
    /// <summary>
    /// Used when no owned card shares the suggested card's category: a positive profit accepts,
    /// exactly zero accepts as useless, and anything else (a negative result) accepts sadly.
    /// </summary>
    public static DomainTypes.Haggle customerDoesNotHaveCardMatchingCategory(DomainTypes.Card card, DomainTypes.Haggle haggle)
    {
      var 카드로부터발생하는이익 = Infoscreen.isProfit(card, haggle.customer.knownCards);
      var 이익 = 카드로부터발생하는이익;

      switch (이익)
      {
        case var 정수 when 정수 > 0d:
          return cardSuggested.customerAcceptNewCard(card, haggle);

        case var 변화없음 when 변화없음 == 0:
          return cardSuggested.customerAcceptNewCardUseless(card, haggle);

        //카드로 발생하는 정산이 음수인 경우에 해당 한다.
        default:

          return cardSuggested.customerAcceptNewCardSad(card, haggle);
      }
    }

    /// <summary>
    /// Called for a wanted card; a matching owned card is compared by tier tier, then by exact id
    /// when the tiers are equal.
    /// </summary>
    public static DomainTypes.Haggle reactToTrueCard(DomainTypes.Card card, DomainTypes.Haggle haggle)
    {

      // A null result is the F# None, meaning the customer owns no card in this category.
      var maybeGet = findCardMatchingCategory(card, haggle.customer.knownCards);

      if (!(maybeGet is null))
      {
        var 원하는 = maybeGet.Value;

        // The check is made on the owned card's id, not the suggested one; if the owned card is
        // not wanted, the suggestion is taken as a correction whatever its tier.
        switch (Infoscreen.isTrueCard(haggle, 원하는.id))
        {
          case true:

            switch (원하는.tier)
            {
              case var c1 when c1 == card.tier:
                switch (원하는.id)
                {
                  case var 카드종류같음 when String.Equals(원하는.id, card.id):
                    return customerHasExactCard(card, haggle);

                  default:

                    return cardSuggested.customerAcceptCorrectedCard(card, haggle);
                }


              // An owned tier above the suggested one, e.g. owned 2 against suggested 1, goes to
              // the superior path, which also receives the owned card; a lower owned tier goes to
              // the inferior path.
              case var c2 when c2 > card.tier:
                return customerHasSuperiorCard(card, 원하는, haggle);

              default:

                return customerHasInferiorCard(card, haggle);
            }



          default:

            return cardSuggested.customerAcceptCorrectedCard(card, haggle);
        }
      }
      else
      {

        return customerDoesNotHaveCardMatchingCategory(card, haggle);
      }
    }

    public static DomainTypes.Haggle reactToWrongCard(DomainTypes.Card card, DomainTypes.Haggle haggle)
    {
      var 카드로부터발생하는이익 = Infoscreen.isProfit(card, haggle.customer.knownCards);
      var 이익 = 카드로부터발생하는이익;

      switch (이익)
      {
        // Unlike the true-card case, zero and negative profit are grouped together and both make
        // the customer mad; only a positive profit softens this to irritation.
        case var 정수 when 정수 > 0d:
          return cardSuggested.customerGetIrritatedAtWrongCard(card).Invoke(haggle);

        default:

          return cardSuggested.customerGetMadAtWrongCard(card).Invoke(haggle);
      }
    }

    public static DomainTypes.Haggle stopper(DomainTypes.Card card, DomainTypes.Haggle haggle)
    {
      switch (Infoscreen.isTrueCard(haggle, card.id))
      {
        //당신이 원하는 카드입니다.
        case true:
          return reactToTrueCard(card, haggle);
        //이건 당신이 원하는 카드가 아닌 경우
        default:

          return reactToWrongCard(card, haggle);
      }
    }
  }
}
