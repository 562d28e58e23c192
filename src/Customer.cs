using System.Linq;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class Customer
    {
        /// <summary>
        /// An empty presentation list returns the same character; otherwise the head presentation
        /// is dropped.
        /// </summary>
        public static DomainTypes.Character<DomainTypes.Haggle> popPresentation(DomainTypes.Character<DomainTypes.Haggle> c)
        {
            if (c.Presentations.IsEmpty)
                return c;
            else
                return new DomainTypes.Character<DomainTypes.Haggle>(c.KnownCards, c.Profile, c.Presentations.Tail);
        }

        /// <summary>
        /// Matching is by card id only, case-sensitive ordinal comparison.
        /// </summary>
        public static bool knows<T>(DomainTypes.Card card, DomainTypes.Character<T> customer) => customer.KnownCards.Any(c => string.Equals(c.Id, card.Id));

        public static bool knowsId<T>(string id, DomainTypes.Character<T> customer) => customer.KnownCards.Any(c => string.Equals(c.Id, id));

        public static bool knowsFake<T>(DomainTypes.Character<T> customer) => customer.KnownCards.Any(c => Card.isFake(c));
    }
}
