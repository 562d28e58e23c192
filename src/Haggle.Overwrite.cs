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
            DomainTypes.Item item = new DomainTypes.Item(h.cem.cdt, h.cem.cdu, h.cem.cdv, Infoscreen.assume(card, h.cem.cdw), h.cem.cdx);
            DomainTypes.Character<DomainTypes.Haggle> customer = new DomainTypes.Character<DomainTypes.Haggle>(Infoscreen.assume(card, h.cen.cee), h.cen.cef, h.cen.ceg);
            return new DomainTypes.Haggle(h.cej, h.cek, h.cel, item, customer, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
        }
    }
}
