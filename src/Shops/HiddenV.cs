/*
 * Decides from an item's cards whether it counts as valuable, and draws a random hammer price for
 * it. The three valuable checks apply one rule to different card lists: an Inven's cardlist, the
 * cards of its item, or an Item's cards. Each uses one of the nested predicate classes to look for
 * figure cards. The two hammer methods share one multiplier table keyed by card id. They scale the
 * estimate from Infoscreen.estimatePrice by a fresh draw from GeneralUtils.rnd, so repeated calls
 * on the same item give different prices.
 */
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace VelmeRix.NoUmbrellasAllowed.Shops
{
    public static class HiddenV
    {
        /// <summary>
        /// Returns true at once if blue_archae, blue_nationalhis or blue_greatgreat is in
        /// i.cardlist. Otherwise the list needs at least one card of category figure and neither
        /// blue_fakesign nor blue_jewelry. For example, a figure card plus blue_jewelry gives
        /// false, while blue_archae plus blue_fakesign gives true, because the first three ids are
        /// checked before the disqualifiers. An empty list is false.
        /// </summary>
        public static bool isValuable(Inven i)
        {
            return Infoscreen.has("blue_archae", i.cardlist) ? true : 
                Infoscreen.has("blue_nationalhis", i.cardlist) ? true : 
                Infoscreen.has("blue_greatgreat", i.cardlist) ? true : 
                !ListModule.Exists<DomainTypes.Card>(new HiddenV.IsFigure(), i.cardlist) ? false : 
                !Infoscreen.has("blue_fakesign", i.cardlist) ? !Infoscreen.has("blue_jewelry", i.cardlist) : false;
        }

        public static bool isTruelyValuable(Inven i)
        {
            // Same rule as isValuable, but applied to the cards on i.item.cards instead of i.cardlist.
            return Infoscreen.has("blue_archae", i.item.cards) ? true : 
                Infoscreen.has("blue_nationalhis", i.item.cards) ? true : 
                Infoscreen.has("blue_greatgreat", i.item.cards) ? true : 
                !ListModule.Exists<DomainTypes.Card>(new HiddenV.IsFigureOfInven(), i.item.cards) ? false : 
                !Infoscreen.has("blue_fakesign", i.item.cards) ? !Infoscreen.has("blue_jewelry", i.item.cards) : false;
        }

        /// <summary>
        /// Applies the same rule to item.cards, for callers that hold an Item rather than an Inven.
        /// </summary>
        public static bool isTruelyValuableItem(Item item)
        {
            return Infoscreen.has("blue_archae", item.cards) ? true : 
                Infoscreen.has("blue_nationalhis", item.cards) ? true : 
                Infoscreen.has("blue_greatgreat", item.cards) ? true : 
                !ListModule.Exists<DomainTypes.Card>(new HiddenV.IsFigureOfItem(), item.cards) ? false : 
                !Infoscreen.has("blue_fakesign", item.cards) ? !Infoscreen.has("blue_jewelry", item.cards) : false;
        }

        /// <summary>
        /// Checks the card ids in a fixed order and applies the multiplier of the first match, so
        /// an item with both blue_criminal and blue_greatgreat gets the criminal factor. With an
        /// estimate of 100 and roll 0.5, blue_archae gives 450, blue_criminal gives 125,
        /// blue_greatgreat gives 750, and an item with none of the listed ids gives 100 * 3.5 / 4 =
        /// 87.5.
        /// </summary>
        public static double hammer(Inven i)
        {
            double num = Infoscreen.estimatePrice(i.item.cards);
            // Drawn once and shared by whichever branch matches.
            double roll = GeneralUtils.rnd.NextDouble();
            FSharpList<DomainTypes.Card> cards = i.item.cards;
            if (Infoscreen.has("blue_archae", cards))
                return num * (4.0 + roll);
            if (Infoscreen.has("blue_nationalhis", cards))
                return num * (3.0 + roll);
            if (Infoscreen.has("blue_criminal", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_politician", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_businessman", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_scholar", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_nationalhero", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_wellknown", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_activist", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_artist", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_athlete", cards))
                return num * (2.0 + roll);
            // Here roll is multiplied by 5, so the factor runs from 5 at roll 0 toward 10 at roll
            // 1, the widest spread in the table.
            if (Infoscreen.has("blue_greatgreat", cards))
                return num * (5.0 + roll * 5.0);
            if (Infoscreen.has("blue_journalist", cards))
                return num * (2.0 + roll);
            // The fallback for items with none of the listed ids lowers the estimate for any roll
            // below 1.
            return num * (3.0 + roll) / 4.0;
        }

        /// <summary>
        /// Uses the same table and order as hammer, but reads an Item directly. A multiplier
        /// changed in one method has to be changed in the other, or the two prices drift apart.
        /// </summary>
        public static double hammerItem(Item item)
        {
            double num = Infoscreen.estimatePrice(item.cards);
            double roll = GeneralUtils.rnd.NextDouble();
            FSharpList<DomainTypes.Card> cards = item.cards;
            if (Infoscreen.has("blue_archae", cards))
                return num * (4.0 + roll);
            if (Infoscreen.has("blue_nationalhis", cards))
                return num * (3.0 + roll);
            if (Infoscreen.has("blue_criminal", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_politician", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_businessman", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_scholar", cards))
                return num * (1.0 + roll / 2.0);
            if (Infoscreen.has("blue_nationalhero", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_wellknown", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_activist", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_artist", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_athlete", cards))
                return num * (2.0 + roll);
            if (Infoscreen.has("blue_greatgreat", cards))
                return num * (5.0 + roll * 5.0);
            if (Infoscreen.has("blue_journalist", cards))
                return num * (2.0 + roll);
            return num * (3.0 + roll) / 4.0;
        }

        /// <summary>
        /// Each of the three nested predicates tests card.category against figure with
        /// string.Equals, an ordinal, case-sensitive comparison, so Figure or a null category does
        /// not match.
        /// </summary>
        [Serializable]
        internal sealed class IsFigure : FSharpFunc<DomainTypes.Card, bool>
        {
            [DebuggerNonUserCode]
            internal IsFigure()
            {
            }

            public override bool Invoke(DomainTypes.Card card)
            {
                return string.Equals(card.category, "figure");
            }
        }

        [Serializable]
        internal sealed class IsFigureOfInven : FSharpFunc<DomainTypes.Card, bool>
        {
            [DebuggerNonUserCode]
            internal IsFigureOfInven()
            {
            }

            public override bool Invoke(DomainTypes.Card card)
            {
                return string.Equals(card.category, "figure");
            }
        }

        [Serializable]
        internal sealed class IsFigureOfItem : FSharpFunc<DomainTypes.Card, bool>
        {
            [DebuggerNonUserCode]
            internal IsFigureOfItem()
            {
            }

            public override bool Invoke(DomainTypes.Card card)
            {
                return string.Equals(card.category, "figure");
            }
        }
    }
}
