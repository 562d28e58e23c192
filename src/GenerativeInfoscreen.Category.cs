using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class GenerativeInfoscreen
    {
        /// <summary>
        /// The kinds of card the customer's info screen filters read from a card's colour tag:
        /// blue condition cards, gray category cards, green physical details, and the pink, red and
        /// yellow cards that the customer never claims.
        /// </summary>
        public static class Category
        {
            public static class Tags
            {
                public const int Category = 0;
                public const int Physics = 1;
                public const int Condition = 2;
                public const int Price = 3;
                public const int LocationHint = 4;
                public const int Quota = 5;
            }
        }

        /// <summary>
        /// The customer mistakes a card listed in the mistaken table for one of the cards listed
        /// with it, picked at random from the shop's card list; any other card is kept.
        /// </summary>
        public static DomainTypes.Card replaceCard(DomainTypes.Pawnshop pawnshop, DomainTypes.Card card)
        {
            Microsoft.FSharp.Core.FSharpOption<FSharpList<string>> ids = mistaken.TryFind(card.id);
            return ids == null ? card : Haggle.CardFromId(pawnshop.cardList, randomElement(ids.Value));
        }
    }
}
