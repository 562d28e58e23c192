/*
 * Decides whether an item can be offered for sale from a per-item global flag, its inventory entry
 * and its cards.
 */
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class ItemForSale
    {
        public static bool isForSale(DomainTypes.Item i, DomainTypes.Pawnshop p)
        {
            // The flag key is the item id with a prefix, so item "lamp" reads "forSale.lamp".
            FSharpOption<string> setting = MapModule.TryFind("forSale." + i.id, p.globalVars);
            // An absent flag allows the sale; a present one allows it only as True, true or TRUE,
            // so "1" or "yes" blocks it.
            bool common = setting == null
                || string.Equals(setting.Value, "True")
                || string.Equals(setting.Value, "true")
                || string.Equals(setting.Value, "TRUE");
            DomainTypes.Inven invenToken = p.inven.FirstOrDefault(inven => string.Equals(inven.item.id, i.id));
            // The item must be in inventory, neither inspected nor lent out; both checks use the
            // first inventory entry with this id.
            bool needed = invenToken != null && !invenToken.inspected;
            DomainTypes.Inven discreteToken = p.inven.FirstOrDefault(inven => string.Equals(inven.item.id, i.id));
            bool discrete = discreteToken != null && !discreteToken.lentOut;
            // An item carrying the card with id blue_totallyWrecked is never for sale.
            bool blueWreck = !i.cards.Any(c => string.Equals(c.id, "blue_totallyWrecked"));
            return common && needed && discrete && blueWreck;
        }
    }
}
