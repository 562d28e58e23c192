using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;


namespace VelmeRix.NoUmbrellasAllowed.HaggleContext {
  public static class EvaluateInfo {
    /// <summary>
    /// Share of the item's true cards found in knownCards, e.g. 3 found of 4 true gives 0.75.
    /// </summary>
    public static double appraiseProportion(DomainTypes.Haggle h) {
      // val appraiseProportion : (Haggle -> float)
      double foundCount = (double)ListModule.Length<DomainTypes.Card>(ListModule.Filter<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => {
        return ItemFunctions.hasCard(c.id, h.item);
      }), h.customer.knownCards));
      // A zero count is rejected before dividing, rather than returning NaN or infinity.
      double trueCount = (double)ListModule.Length<DomainTypes.Card>(Infoscreen.refinedInfoscreen(h.item.cards));
      if (trueCount == 0.0) {
        throw new CoreException("Item with zero true card can't exists");
      }
      return foundCount / trueCount;
    }


    // itemに存在していない情報BOXの数
    public static int numWrongCard(DomainTypes.Haggle h) {
      // val numWrongCard : (Haggle -> int)
      return ListModule.Length<DomainTypes.Card>(ListModule.Filter<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => {
        return !Infoscreen.isTrueCard(h, c.id);
      }), h.customer.knownCards));
    }


    /// <summary>
    /// True cards not yet found; pink cards in knownCards are not counted as found, so they cannot lower
    /// the result.
    /// </summary>
    public static int numMissingCard(DomainTypes.Haggle h) {
      // val numMissingCard : (Haggle -> int)
      int foundCount = ListModule.Length<DomainTypes.Card>(ListModule.Filter<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => {
        return Infoscreen.isTrueCard(h, c.id);
      }), ListModule.Filter<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card hc) => {
        return !object.Equals(hc.cardColor, CardColor.Pink);
      }), h.customer.knownCards)));
      int trueCount = ListModule.Length<DomainTypes.Card>(Infoscreen.refinedInfoscreen(h.item.cards));
      if (trueCount == 0) {
        throw new CoreException("Item with zero true card can't exists");
      }
      // Can go negative if knownCards holds more true non-pink cards than refinedInfoscreen lists, e.g.
      // duplicates.
      return trueCount - foundCount;
    }
  }
}
