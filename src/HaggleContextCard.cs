using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;


namespace VelmeRix.NoUmbrellasAllowed {
  /// <summary>
  /// Helpers over a haggle history, a list of (int, HaggleAction) pairs whose head is the newest
  /// action and whose tail holds the earlier ones.
  /// </summary>
  public static class HaggleContextCard {
    public static FSharpList<DomainTypes.Card> suggestedCards(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) {
      // val suggestedCards : ((int * HaggleAction) list -> Card list)
      return ListModule.Map<DomainTypes.HaggleAction, DomainTypes.Card>(FSharpFunc<DomainTypes.HaggleAction, DomainTypes.Card>.FromConverter((DomainTypes.HaggleAction ha) => {
        // Safe to read .Value here only because the filter below keeps just player-suggested
        // actions, which carry a card.
        return HaggleAction.getSuggestedCard(ha).Value;
      }), ListModule.Filter<DomainTypes.HaggleAction>(FSharpFunc<DomainTypes.HaggleAction, bool>.FromConverter((DomainTypes.HaggleAction ha) => {
        return HaggleAction.isPlayerSuggestedCard(ha);
      }), ListModule.Map<Tuple<int, DomainTypes.HaggleAction>, DomainTypes.HaggleAction>(FSharpFunc<Tuple<int, DomainTypes.HaggleAction>, DomainTypes.HaggleAction>.FromConverter((Tuple<int, DomainTypes.HaggleAction> ha) => {
        return ha.Item2;
      }), hc)));
    }


    /// <summary>
    /// Suggested cards whose id is not a true card of this haggle; duplicates in the history stay
    /// duplicated.
    /// </summary>
    public static FSharpList<DomainTypes.Card> suggestedFalseCards(DomainTypes.Haggle h) {
      // val suggestedFalseCards : (Haggle -> Card list)
      return ListModule.Filter<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => {
        return !Infoscreen.isTrueCard(h, c.id);
      }), suggestedCards(h.history));
    }


    public static bool isSuggestedCard(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) {
      // val isSuggestedCard : ((int * HaggleAction) list -> bool)
      FSharpList<Tuple<int, DomainTypes.HaggleAction>> list = hc;
      
      // An empty history has no latest action, so nothing can repeat.
      if (list.TailOrNull == null) {
        return false;
      } else {
        FSharpList<Tuple<int, DomainTypes.HaggleAction>> cons = list;
        FSharpList<Tuple<int, DomainTypes.HaggleAction>> tail = cons.TailOrNull;
        Tuple<int, DomainTypes.HaggleAction> head = cons.HeadOrDefault;
        // True only when the newest action suggested a card whose id matches a card the player
        // suggested earlier; a newest action with no suggested card gives false.
        return ListModule.Exists<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card ha) => {
          FSharpOption<DomainTypes.Card> card = HaggleAction.getSuggestedCard(head.Item2);
          if (FSharpOption<DomainTypes.Card>.get_IsSome(card)) {
            return string.Equals(ha.id, card.Value.id);
          }
          return false;
        }), suggestedCards(tail));
      }
    }


    public static bool isDiscussedCategory(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) {
      // val isDiscussedCategory : ((int * HaggleAction) list -> bool)
      FSharpList<Tuple<int, DomainTypes.HaggleAction>> list = hc;
      
      if (list.TailOrNull == null) {
        return false;
      } else {
        FSharpList<Tuple<int, DomainTypes.HaggleAction>> cons = list;
        FSharpList<Tuple<int, DomainTypes.HaggleAction>> tail = cons.TailOrNull;
        Tuple<int, DomainTypes.HaggleAction> head = cons.HeadOrDefault;
        return ListModule.Exists<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card ha) => {
          // Unlike isSuggestedCard, this reads .Value without checking, so the newest action must
          // carry a suggested card or this throws.
          return string.Equals(ha.category, HaggleAction.getSuggestedCard(head.Item2).Value.category);
        }), suggestedCards(tail));
      }
    }


    public static FSharpOption<DomainTypes.Card> findDiscussedCategory(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) {
      // val findDiscussedCategory : ((int * HaggleAction) list -> Card option)
      FSharpList<Tuple<int, DomainTypes.HaggleAction>> list = hc;
      
      if (list.TailOrNull == null) {
        return null;
      } else {
        FSharpList<Tuple<int, DomainTypes.HaggleAction>> cons = list;
        FSharpList<Tuple<int, DomainTypes.HaggleAction>> tail = cons.TailOrNull;
        Tuple<int, DomainTypes.HaggleAction> head = cons.HeadOrDefault;
        // Returns the first earlier suggested card sharing the newest card's category, or None; the
        // newest action must carry a suggested card.
        return ListModule.TryFind<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card ha) => {
          return string.Equals(ha.category, HaggleAction.getSuggestedCard(head.Item2).Value.category);
        }), suggestedCards(tail));
      }
    }


    /// <summary>
    /// Curried form: the history and the card can be passed one at a time from F#.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1})]
    public static bool isFromPlayer(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc, DomainTypes.Card card) {
      // val isFromPlayer : ((int * HaggleAction) list -> Card -> bool)
      return ListModule.Exists<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => {
        return string.Equals(c.id, card.id);
      }), suggestedCards(hc));
    }

    /// <summary>
    /// The cards the player suggested, as suggestedCards, over a history with any tick type.
    /// </summary>
    public static FSharpList<DomainTypes.Card> cardsSuggests<T>(FSharpList<Tuple<T, DomainTypes.HaggleAction>> hc) {
      return ListModule.Choose<Tuple<T, DomainTypes.HaggleAction>, DomainTypes.Card>(FSharpFunc<Tuple<T, DomainTypes.HaggleAction>, FSharpOption<DomainTypes.Card>>.FromConverter((Tuple<T, DomainTypes.HaggleAction> ha) => HaggleAction.getSuggestedCard(ha.Item2)), hc);
    }
  }
}
