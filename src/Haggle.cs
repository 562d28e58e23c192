/*
 * Turns card id strings into cards from a lookup map and answers questions about a haggle. These
 * cover whether it ended sold, which cards the player or customer has seen, which jewel card can
 * still be revealed, and whether the customer knows a jewel, brand or material card that the item
 * lacks. Ids for jewelry, half fake brands and certificates are not plain map keys, so CardFromId
 * maps them to a built card or to a base card from the map.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Haggle
    {
        /// <summary>
        /// Only jewelry ids get special handling here. Any other id, including the cert and
        /// fakeBrandHalf ids that CardFromId remaps, is looked up directly, and a missing key
        /// throws from the map indexer.
        /// </summary>
        public static FSharpList<DomainTypes.Card> createItemFromIdList(FSharpMap<String, DomainTypes.Card> cardList, FSharpList<String> l) =>
            ListModule.Map(
                FSharpFunc<String, DomainTypes.Card>.FromConverter((String id) =>
                    id.Contains("green_jewel") ? Card.createJewelryCardFromID(id) : cardList[id]),
                l);

        /// <summary>
        /// Copies every field of c except the id, so a certificate keeps its base card's color,
        /// tier, category and estimate while id-based checks see it as a separate card.
        /// </summary>
        private static DomainTypes.Card withId(DomainTypes.Card c, string id) =>
            new DomainTypes.Card(c.cardColor, c.tier, id, c.category, c.estimateFunc);

        // Lets hack some id shit brah
        public static DomainTypes.Card CardFromId(FSharpMap<String, DomainTypes.Card> cardList, string id)
        {
            if (id.Contains("green_jewel"))
                return Card.createJewelryCardFromID(id);

            // Drops the first 19 characters, which is the length of "green_fakeBrandHalf", and
            // looks up the rest under the "green_" prefix; the returned card keeps the base card's
            // id.
            if (id.Contains("green_fakeBrandHalf"))
                return cardList["green_" + id.Substring(19)];
            
            if(string.Equals(id, "green_cubic_cert"))
                return withId(cardList["green_cubic"], id);
            if(string.Equals(id, "green_amethyst_cert"))
                return withId(cardList["green_amethyst"], id);
            if(string.Equals(id, "green_garnet_cert"))
                return withId(cardList["green_garnet"], id);
            if(string.Equals(id, "green_topaz_cert"))
                return withId(cardList["green_topaz"], id);
            if(string.Equals(id, "green_pearl_cert"))
                return withId(cardList["green_pearl"], id);
            if(string.Equals(id, "green_quartz_cert"))
                return withId(cardList["green_quartz"], id);
            
            // Any id not matched above must be a key in cardList.
            return cardList[id];
        }
        
        public static Boolean failed(DomainTypes.Haggle h)
        {
            // Every status other than sold counts as failed.
            if (h.status.IsSold)
                return false;
            else
                return true;
        }

        /// <summary>
        /// True when the card is still in playerCards, which is a different list from the one
        /// the player has examined.
        /// </summary>
        public static Boolean cardHidden(String id, DomainTypes.Haggle h) => 
            ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => string.Equals(c.id, id)), h.playerCards);

        public static Boolean cardOpened(String id, DomainTypes.Haggle h) =>
            ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => string.Equals(c.id, id)), h.customer.knownCards);

        /// <summary>
        /// True if the id is in either the player's cards or the customer's known cards.
        /// </summary>
        public static Boolean playerKnows(String id, DomainTypes.Haggle h) =>
            (cardHidden(id, h)) || cardOpened(id, h);

        public static FSharpOption<DomainTypes.Card> revealJewel(DomainTypes.Haggle h)
        {
            // A null option is how F# represents None, so callers see no jewel to reveal.
            if (!ItemFunctions.hasJewel.Invoke(h.item))
                return null;

            FSharpList<DomainTypes.Card> jewels =
                ListModule.Filter(FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) => string.Equals(c.category, "jewel")), h.item.cards);

            if (jewels.IsEmpty)
                return null;

            // Only the first two jewels are compared, and the one with the higher tier
            // wins; on a tie the second is picked.
            DomainTypes.Card UnCertifiedJewel = jewels.Tail.IsEmpty
                ? jewels.Head
                : (jewels.Head.tier > jewels.Tail.Head.tier ? jewels.Head : jewels.Tail.Head);

            // Only a jewel with tier zero gets the "_cert" suffix; a costlier one is
            // offered as it is.
            DomainTypes.Card cl = UnCertifiedJewel.tier == 0
                ? new DomainTypes.Card(
                    UnCertifiedJewel.cardColor,
                    UnCertifiedJewel.tier,
                    UnCertifiedJewel.id + "_cert",
                    UnCertifiedJewel.category,
                    UnCertifiedJewel.estimateFunc
                )
                : UnCertifiedJewel;

            // A jewel already in either card list has been revealed, so nothing new is offered.
            if (Infoscreen.has(cl.id, h.playerCards))
                return null;

            if (Infoscreen.has(cl.id, h.customer.knownCards))
                return null;

            return FSharpOption<DomainTypes.Card>.Some(cl);
        }

        public static Boolean failedBasicAppraisal(DomainTypes.Haggle h) => ListModule.Exists(
            FSharpFunc<DomainTypes.Card, bool>.FromConverter((DomainTypes.Card c) =>
            {
                // Cards that are on the item never count; an unmatched card fails the appraisal
                // only in these three categories.
                if (!ItemFunctions.hasCard(c.id, h.item))
                    return c.category == "jewel" || c.category == "brand" || c.category == "material";
                else
                    return false;
            }), h.customer.knownCards);
    }
}
