using Microsoft.FSharp.Collections;
using VelmeRix.NoUmbrellasAllowed.Shops;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class OverwriteConditions
    {
        /// <summary>
        /// A repair: a fairly damaged or no-value item (RepairShop.getCase) gets blue_slightdmg
        /// from the shop's card list in place of its condition card, on the item's true cards and
        /// on the shop's cards alike; any other item comes back unchanged.
        /// </summary>
        public static DomainTypes.Inven removeUselessCondition(DomainTypes.Pawnshop p, DomainTypes.Inven inven)
        {
            if (RepairShop.getCase(inven) == RepairShop.FixCase.Light)
            {
                return inven;
            }
            DomainTypes.Card fixedCard = p.cardList["blue_slightdmg"];
            DomainTypes.Item item = inven.item;
            DomainTypes.Item repaired = new DomainTypes.Item(item.id, item.imageId, item.name, Infoscreen.assume(fixedCard, item.cards), item.info);
            return new DomainTypes.Inven(inven.preprice, inven.customPrice, repaired, inven.lentOut, inven.inspected, Infoscreen.assume(fixedCard, inven.cardlist));
        }
    }
}
