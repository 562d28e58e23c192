/*
 * Handles suggested condition cards on the blue board. The pipe only acts on "condition" cards of
 * tier zero or less. For each of the four known condition ids, it compares the haggle item's
 * imageId against per-condition thresholds: below a low bound the customer disagrees, and above a
 * high bound they turn greedy (or, for blue_novalue, agree). Between the bounds, hasSameConditon
 * and hasWorseConditionCardThen compare the suggestion with the customer's owned card of the same
 * category. That comparison chooses plain, glad or disappointed agreement.
 */
using System;
using VelmeRix.NoUmbrellasAllowed;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Core;
using XPlot.Plotly;
using static VelmeRix.NoUmbrellasAllowed.Infoscreen;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using static VelmeRix.NoUmbrellasAllowed.GeneralUtils;
using static VelmeRix.NoUmbrellasAllowed.Pipe;
using static System.Math;
using static Microsoft.FSharp.Core.Operators;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.OnBlue
{
  public static class Condition
  {
    /// <summary>
    /// Returns true only when the customer owns a card in the suggested card's category whose id
    /// ranks strictly worse in the order blue_perfect, blue_slightdmg, blue_fairlydmg,
    /// blue_novalue; no owned card, an unknown id on either side, or a suggested blue_novalue all
    /// give false.
    /// </summary>
    public static bool hasWorseConditionCardThen(DomainTypes.Card c, DomainTypes.Haggle h)
    {
      var maybeFound = findCardMatchingCategory(c, h.customer.knownCards);

      if (!(maybeFound is null))
      {

      }
      else
      {
        return false;
      }

      var 원하는 = maybeFound.Value ;
      // Example: suggesting blue_slightdmg while owning blue_fairlydmg returns true, while owning
      // blue_perfect or blue_slightdmg returns false.
      switch (c.id)
      {
        case "blue_perfect":
          switch (원하는.id)
          {
            case "blue_perfect":
              return false;
            case "blue_slightdmg":
              return true;
            case "blue_fairlydmg":
              return true;
            case "blue_novalue":
              return true;
            default:
              return false;

          }
        case "blue_slightdmg":
          switch (원하는.id)
          {
            case "blue_perfect":
              return false;
            case "blue_slightdmg":
              return false;
            case "blue_fairlydmg":
              return true;
            case "blue_novalue":
              return true;
            default:
              return false;

          }
        case "blue_fairlydmg":
          switch (원하는.id)
          {
            case "blue_perfect":
              return false;
            case "blue_slightdmg":
              return false;
            case "blue_fairlydmg":
              return false;
            case "blue_novalue":
              return true;
            default:
              return false;

          }
        default:
          return false;
      }
    }



    /// <summary>
    /// True when the owned card of the same category has exactly the suggested id; string ==
    /// compares by value, and a customer with no such card gives false.
    /// </summary>
    public static bool hasSameConditon(DomainTypes.Card c, DomainTypes.Haggle h)
    {
      

      var maybeFound = findCardMatchingCategory(c, h.customer.knownCards);

      if (!(maybeFound is null))
      {

      }
      else
      {
        return false;
      }

      var 원하는 = maybeFound.Value;

      return 원하는.id == c.id;

    }



    /// <summary>
    /// Returns None for any card that is not a "condition" card or has a tier above zero, so later
    /// pipes can handle it; otherwise always returns Some.
    /// </summary>
    public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } = Tuple.Create<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle,FSharpOption< DomainTypes.Haggle>>>>("Condition", FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((card,h) => {
      {
        //명시된 조건과 일치할경우 손님이 카드를 수용한 결과를 반환한다.

        var multiplier = h.item.imageId;

        // A tier of zero or less is required here, so only the lowest tier of condition cards
        // reaches the switch below.
        if (!string.Equals(card.category, "condition") || card.tier > 0)
        {
          return null;
        }
        
        // Within each id the threshold cases are tried top to bottom, so the low bound is tested
        // first; e.g. for blue_slightdmg a value of 5 disagrees, 31 is greedy and 20 falls through
        // to the owned-card comparison.
        switch (card.id)
        {
          // blue_perfect has a single bound: above 10 the customer turns greedy, otherwise they
          // agree, with no owned-card comparison.
          case "blue_perfect":
            switch(multiplier)
            {
              case var 그리디계수1 when 그리디계수1 > 10:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerBeingGreedyOnCondition(card, h));
              default:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeOnCondition(card, h));
            }

          case "blue_slightdmg":

            switch (multiplier)
            {
              case var 그리디계수2 when 그리디계수2 <= 5:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerDisagreeOnCondition(card, h));
              case var 그리디계수3 when 그리디계수3 > 30:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerBeingGreedyOnCondition(card, h));
              default:

                // Example: with a value of 20 and an owned blue_fairlydmg, hasSameConditon is
                // false and hasWorseConditionCardThen is true, giving glad agreement; owning
                // blue_perfect instead gives disappointed agreement.
                switch (card)
                {
                  case var c1 when Condition.hasSameConditon(c1, h):
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeOnCondition(c1, h));
                  case var c2 when Condition.hasWorseConditionCardThen(c2, h):
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeGladOnCondition(c2, h));
                  default:
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeDisappointedOnCondition(card, h));


                }                
            }

          case "blue_fairlydmg":

            // blue_fairlydmg uses bounds 25 and 60, so only values above 25 and up to 60 reach the
            // owned-card comparison.
            switch (multiplier)
            {
              case var 그리디계수2 when 그리디계수2 <= 25:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerDisagreeOnCondition(card, h));
              case var 그리디계수3 when 그리디계수3 > 60:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerBeingGreedyOnCondition(card, h));
              default:

                switch (card)
                {
                  case var c1 when Condition.hasSameConditon(c1, h):
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeOnCondition(c1, h));
                  case var c2 when Condition.hasWorseConditionCardThen(c2, h):
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeGladOnCondition(c2, h));
                  default:
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeDisappointedOnCondition(card, h));


                }
            }
          case "blue_novalue":

            // For blue_novalue a value above 60 ends in plain agreement rather than greed, and the
            // middle band runs from above 50 up to 60.
            switch (multiplier)
            {
              case var 그리디계수2 when 그리디계수2 <= 50:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerDisagreeOnCondition(card, h));
              case var 그리디계수3 when 그리디계수3 > 60:
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeOnCondition(card, h));
              default:

                switch (card)
                {
                  case var c1 when Condition.hasSameConditon(c1, h):
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeOnCondition(c1, h));
                  case var c2 when Condition.hasWorseConditionCardThen(c2, h):
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeGladOnCondition(c2, h));
                  default:
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAgreeDisappointedOnCondition(card, h));


                }

            }
          // A condition card of tier zero or less with any other id throws CoreException instead
          // of passing to later pipes.
          default:
            throw new CoreException("관리되지 않은 1티어 상태카드가 있습니다.");
        }
        
               
      }
    }));
  }
}
