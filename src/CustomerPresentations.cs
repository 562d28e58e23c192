/*
 * Classifies and unpacks the customer presentation cases, telling plain lines from price and card
 * suggestions. Each reader tests the outer case and then the inner suggestion case. A mismatch
 * gives a fixed fallback instead of an error: false, 0.0, the text "false" or None.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed
{
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class CustomerPresentations
  {
    /// <summary>
    /// True only for a CustomerLine whose text equals line exactly; comparison is ordinal and
    /// case-sensitive.
    /// </summary>
    public static bool isCustomerLine(CustomerPresentation i, string line)
    {
      if (i is CustomerPresentation.CustomerLine customerLine)
        return string.Equals(customerLine.item, line);
      return false;
    }

    public static bool isPriceSuggest(CustomerPresentation i)
    {
      if (i is CustomerPresentation.CustomerSuggest customerSuggest)
        return customerSuggest.item is CustomerSuggest.Price;
      return false;
    }

    public static bool isCardSuggest(CustomerPresentation i)
    {
      if (i is CustomerPresentation.CustomerSuggest customerSuggest)
        return customerSuggest.item is CustomerSuggest.Card;
      return false;
    }

    /// <summary>
    /// A price suggestion yields its amount; any other case yields 0.0, so a real zero price can't
    /// be told apart from a mismatch.
    /// </summary>
    public static double getSuggestedPrice(CustomerPresentation i)
    {
      if (i is CustomerPresentation.CustomerSuggest customerSuggest)
      {
        if (customerSuggest.item is CustomerSuggest.Price price)
          return price.item;
        return 0.0;
      }
      return 0.0;
    }

    /// <summary>
    /// A card suggestion yields the card's category; every other case yields the literal text
    /// "false".
    /// </summary>
    public static string getSuggestedCard(CustomerPresentation i)
    {
      if (i is CustomerPresentation.CustomerSuggest customerSuggest)
      {
        if (customerSuggest.item is CustomerSuggest.Card card)
          return card.item.category;
        return "false";
      }
      return "false";
    }

    /// <summary>
    /// Walks the F# list, where a null tail marks the empty end. It stops at the first suggestion
    /// of any kind. For example, [line; Price 5.0; Card c] gives None, because the price comes
    /// before the card.
    /// </summary>
    public static FSharpOption<DomainTypes.Card> getSuggestingCard(FSharpList<CustomerPresentation> p)
    {
      while (p.TailOrNull != null)
      {
        if (p.HeadOrDefault is CustomerPresentation.CustomerSuggest customerSuggest)
        {
          if (customerSuggest.item is CustomerSuggest.Card card)
            return FSharpOption<DomainTypes.Card>.Some(card.item);
          return FSharpOption<DomainTypes.Card>.None;
        }
        p = p.TailOrNull;
      }
      return FSharpOption<DomainTypes.Card>.None;
    }
  }
}
