using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Infoscreen
    {
        /// <summary>
        /// The first card of the same category as the given one, by isCategory, or None.
        /// </summary>
        public static FSharpOption<DomainTypes.Card> findCardMatchingCategory(DomainTypes.Card card, FSharpList<DomainTypes.Card> infoscreen) =>
            ListModule.TryFind<DomainTypes.Card>(new CategoryMatchPredicate(card), infoscreen);

        public static bool isConflicted(FSharpList<DomainTypes.Card> infoscreen) => conflictedCategory(infoscreen) != null;

        /// <summary>
        /// The estimate over the item's own (true) cards.
        /// </summary>
        public static double estimateItemPrice(DomainTypes.Item item) => estimatePrice(item.cards);

        /// <summary>
        /// Builds the cards of the ids from the shop's card list, with createCardFromId's rules.
        /// </summary>
        public static FSharpList<DomainTypes.Card> createInfoScreenFromIdList(int day, FSharpList<string> ids, DomainTypes.Pawnshop p) =>
            ListModule.Map<string, DomainTypes.Card>(new CardByIdLookup(p.cardList), ids);

        internal sealed partial class EmptyCardStringSelector
        {
            public override string Invoke(DomainTypes.Card card) => "";
        }

        internal sealed partial class CategoryMatchPredicate
        {
            public override bool Invoke(DomainTypes.Card card) => isCategory(this.ReferenceCard, card);
        }

        internal sealed partial class FoldCardAccumulator
        {
            public override FSharpList<DomainTypes.Card> Invoke(FSharpList<DomainTypes.Card> acc, DomainTypes.Card card) => overWrite(acc, card);
        }

        internal sealed partial class CardByIdLookup
        {
            public override DomainTypes.Card Invoke(string id) => createCardFromId(this.cardList, id);
        }
    }
}
