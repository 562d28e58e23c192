using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class ItemForSale
    {
        public static bool isForSale(DomainTypes.Item i, DomainTypes.Pawnshop p)
        {
            FSharpOption<string> setting = MapModule.TryFind("forSale." + i.Id, p.Settings);
            // A missing setting counts as for sale; only the three listed spellings of true pass,
            // so "tRuE" blocks the sale.
            bool common = setting == null
                || string.Equals(setting.Value, "True")
                || string.Equals(setting.Value, "true")
                || string.Equals(setting.Value, "TRUE");
            DomainTypes.Inven invenToken = p.Inventory.FirstOrDefault(inven => string.Equals(inven.Item.Id, i.Id));
            // The item must be in inventory and unsold; both checks use the first inventory entry
            // with this id.
            bool needed = invenToken != null && !invenToken.IsSold;
            DomainTypes.Inven discreteToken = p.Inventory.FirstOrDefault(inven => string.Equals(inven.Item.Id, i.Id));
            bool discrete = discreteToken != null && !discreteToken.IsHidden;
            // An item carrying the blue_totallyWrecked card is never for sale.
            bool blueWreck = !i.Cards.Any(c => string.Equals(c.Id, "blue_totallyWrecked"));
            return common && needed && discrete && blueWreck;
        }
    }
}
