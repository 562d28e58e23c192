using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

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

        /// <summary>
        /// Appends a presentation, so popPresentation shows the presentations in the order they were
        /// added.
        /// </summary>
        private static DomainTypes.Character<DomainTypes.Haggle> present(DomainTypes.CustomerPresentation cp, DomainTypes.Character<DomainTypes.Haggle> c) =>
            new DomainTypes.Character<DomainTypes.Haggle>(c.KnownCards, c.Profile, ListModule.Append(c.Presentations, FSharpList<DomainTypes.CustomerPresentation>.Cons(cp, FSharpList<DomainTypes.CustomerPresentation>.Empty)));

        public static DomainTypes.Character<DomainTypes.Haggle> callChunk(string key, DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerLine(key), c);

        public static DomainTypes.Character<DomainTypes.Haggle> DeclineDeal(DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerAction(DomainTypes.CustomerAction.GiveUpDeal), c);

        public static DomainTypes.Character<DomainTypes.Haggle> AcceptDeal(double price, DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerAction(DomainTypes.CustomerAction.NewAcceptDeal(price)), c);

        /// <summary>
        /// The line (if not empty) comes before the price suggestion.
        /// </summary>
        public static DomainTypes.Character<DomainTypes.Haggle> suggestPrice(double price, string line, DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerSuggest(DomainTypes.CustomerSuggest.NewPrice(price)), string.IsNullOrEmpty(line) ? c : callChunk(line, c));

        public static DomainTypes.Character<DomainTypes.Haggle> clearPresentation(DomainTypes.Character<DomainTypes.Haggle> c) =>
            new DomainTypes.Character<DomainTypes.Haggle>(c.KnownCards, c.Profile, FSharpList<DomainTypes.CustomerPresentation>.Empty);

        /// <summary>
        /// Puts the customer back into the haggle; every other field is carried over.
        /// </summary>
        public static DomainTypes.Haggle inHaggle(DomainTypes.Haggle h, DomainTypes.Character<DomainTypes.Haggle> c) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, c, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static FSharpOption<DomainTypes.Haggle> inSomeHaggle(DomainTypes.Haggle h, DomainTypes.Character<DomainTypes.Haggle> c) =>
            FSharpOption<DomainTypes.Haggle>.Some(inHaggle(h, c));
    }
}
