/*
 * Builds updated customer characters for a haggle without changing the input. Presentations form a
 * queue: present appends at the end and popPresentation removes from the front, while lines, deal
 * actions and price suggestions all enter through present. The know checks search a character's
 * known cards by id, and inHaggle or inSomeHaggle put the changed character back into a copied
 * haggle.
 */
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class Customer
    {
        /// <summary>
        /// Drops the oldest queued presentation; an empty queue returns the same character instead
        /// of failing.
        /// </summary>
        public static DomainTypes.Character<DomainTypes.Haggle> popPresentation(DomainTypes.Character<DomainTypes.Haggle> c)
        {
            if (c.presentations.IsEmpty)
                return c;
            else
                return new DomainTypes.Character<DomainTypes.Haggle>(c.knownCards, c.personality, c.presentations.Tail);
        }

        /// <summary>
        /// Cards are matched by id alone with ordinal string comparison, so a different card object
        /// with the same id counts as known.
        /// </summary>
        public static bool knows<T>(DomainTypes.Card card, DomainTypes.Character<T> customer) => customer.knownCards.Any(c => string.Equals(c.id, card.id));

        public static bool knowsId<T>(string id, DomainTypes.Character<T> customer) => customer.knownCards.Any(c => string.Equals(c.id, id));

        /// <summary>
        /// True when any known card is a fake according to Card.isFake.
        /// </summary>
        public static bool knowsFake<T>(DomainTypes.Character<T> customer) => customer.knownCards.Any(c => Card.isFake(c));

        /// <summary>
        /// Appends a presentation, so popPresentation shows the presentations in the order they were
        /// added.
        /// </summary>
        private static DomainTypes.Character<DomainTypes.Haggle> present(DomainTypes.CustomerPresentation cp, DomainTypes.Character<DomainTypes.Haggle> c) =>
            new DomainTypes.Character<DomainTypes.Haggle>(c.knownCards, c.personality, ListModule.Append(c.presentations, FSharpList<DomainTypes.CustomerPresentation>.Cons(cp, FSharpList<DomainTypes.CustomerPresentation>.Empty)));

        /// <summary>
        /// Queues a customer line identified by the given key.
        /// </summary>
        public static DomainTypes.Character<DomainTypes.Haggle> callChunk(string key, DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerLine(key), c);

        /// <summary>
        /// Queues the give-up action; cards and personality stay the same.
        /// </summary>
        public static DomainTypes.Character<DomainTypes.Haggle> DeclineDeal(DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerAction(DomainTypes.CustomerAction.GiveUpDeal), c);

        public static DomainTypes.Character<DomainTypes.Haggle> AcceptDeal(double price, DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerAction(DomainTypes.CustomerAction.NewAcceptDeal(price)), c);

        /// <summary>
        /// The line (if not empty) comes before the price suggestion.
        /// </summary>
        public static DomainTypes.Character<DomainTypes.Haggle> suggestPrice(double price, string line, DomainTypes.Character<DomainTypes.Haggle> c) =>
            present(DomainTypes.CustomerPresentation.NewCustomerSuggest(DomainTypes.CustomerSuggest.NewPrice(price)), string.IsNullOrEmpty(line) ? c : callChunk(line, c));

        /// <summary>
        /// Empties the whole queue at once, keeping cards and personality.
        /// </summary>
        public static DomainTypes.Character<DomainTypes.Haggle> clearPresentation(DomainTypes.Character<DomainTypes.Haggle> c) =>
            new DomainTypes.Character<DomainTypes.Haggle>(c.knownCards, c.personality, FSharpList<DomainTypes.CustomerPresentation>.Empty);

        /// <summary>
        /// Puts the customer back into the haggle; every other field is carried over.
        /// </summary>
        public static DomainTypes.Haggle inHaggle(DomainTypes.Haggle h, DomainTypes.Character<DomainTypes.Haggle> c) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, c, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        /// <summary>
        /// Same as inHaggle but wrapped in Some, for callers that expect an optional haggle.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> inSomeHaggle(DomainTypes.Haggle h, DomainTypes.Character<DomainTypes.Haggle> c) =>
            FSharpOption<DomainTypes.Haggle>.Some(inHaggle(h, c));
    }
}
