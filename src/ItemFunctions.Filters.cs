using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class ItemFunctions
    {
        /// <summary>
        /// Item filter built from one category key, the closure behind hasCondition, hasMaterial
        /// and the other single-category checks: true when the item has a card of that category.
        /// </summary>
        [Serializable]
        internal class CategoryFilter : FSharpFunc<DomainTypes.Item, bool>
        {
            public readonly string category;
            internal CategoryFilter(string category) { this.category = category; }
            public override bool Invoke(DomainTypes.Item item) => hasCategory(category, item);
        }

        /// <summary>
        /// Item filter built from one brand list, the closure behind hasBrandA to hasBrandD: true
        /// when a brand card id contains an entry of the list.
        /// </summary>
        [Serializable]
        internal class BrandListFilter : FSharpFunc<DomainTypes.Item, bool>
        {
            public readonly FSharpList<string> list;
            internal BrandListFilter(FSharpList<string> list) { this.list = list; }
            public override bool Invoke(DomainTypes.Item item) => hasBrand(list, item);
        }

        /// <summary>
        /// Item filter built from one card id, the closure behind the fake-brand-text check: true
        /// when a card's id equals the key exactly.
        /// </summary>
        [Serializable]
        internal sealed class FakeBrandTextMatch : FSharpFunc<DomainTypes.Item, bool>
        {
            public readonly string cid;
            internal FakeBrandTextMatch(string cid) { this.cid = cid; }
            public override bool Invoke(DomainTypes.Item item) => hasCard(cid, item);
        }

        [Serializable] internal sealed class ConditionMatch : CategoryFilter { internal ConditionMatch(string category) : base(category) {} }
        [Serializable] internal sealed class MaterialMatch : CategoryFilter { internal MaterialMatch(string category) : base(category) {} }
        [Serializable] internal sealed class FigureMatch : CategoryFilter { internal FigureMatch(string category) : base(category) {} }
        [Serializable] internal sealed class HistoryMatch : CategoryFilter { internal HistoryMatch(string category) : base(category) {} }
        [Serializable] internal sealed class JewelMatch : CategoryFilter { internal JewelMatch(string category) : base(category) {} }
        [Serializable] internal sealed class ArtMatch : CategoryFilter { internal ArtMatch(string category) : base(category) {} }
        [Serializable] internal sealed class MovementMatch : CategoryFilter { internal MovementMatch(string category) : base(category) {} }
        [Serializable] internal sealed class BrandAMatch : BrandListFilter { internal BrandAMatch(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class BrandATextMatch : BrandListFilter { internal BrandATextMatch(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class BrandBMatch : BrandListFilter { internal BrandBMatch(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class BrandCMatch : BrandListFilter { internal BrandCMatch(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class BrandDMatch : BrandListFilter { internal BrandDMatch(FSharpList<string> list) : base(list) {} }

        /// <summary>
        /// A fake-brand card: its id holds "fakeBrand" (Card.isFake).
        /// </summary>
        [Serializable]
        internal sealed class FakeCardPredicate : FSharpFunc<DomainTypes.Card, bool>
        {
            public override bool Invoke(DomainTypes.Card c) => Card.isFake(c);
        }

        /// <summary>
        /// A stock item whose item holds the card c.
        /// </summary>
        [Serializable]
        internal sealed class InvenCategoryPredicate : FSharpFunc<DomainTypes.Inven, bool>
        {
            public readonly string c;
            internal InvenCategoryPredicate(string c) { this.c = c; }
            public override bool Invoke(DomainTypes.Inven inven) => hasCard(c, inven.item);
        }
    }
}
