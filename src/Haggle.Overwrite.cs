using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Haggle
    {
        /// <summary>
        /// Puts card in place of the card of its category, both on the item's true cards and on
        /// the customer's cards (Infoscreen.assume on each).
        /// </summary>
        public static DomainTypes.Haggle overwriteItemAndInfoscreen(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            DomainTypes.Item item = new DomainTypes.Item(h.item.id, h.item.imageId, h.item.name, Infoscreen.assume(card, h.item.cards), h.item.info);
            DomainTypes.Character<DomainTypes.Haggle> customer = new DomainTypes.Character<DomainTypes.Haggle>(Infoscreen.assume(card, h.customer.knownCards), h.customer.personality, h.customer.presentations);
            return new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, item, customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
        }
    }
}
