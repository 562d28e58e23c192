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
        internal sealed class bfm : FSharpFunc<DomainTypes.Item, bool>
        {
            public readonly string cid;
            internal bfm(string cid) { this.cid = cid; }
            public override bool Invoke(DomainTypes.Item item) => hasCard(cid, item);
        }

        [Serializable] internal sealed class bfg : CategoryFilter { internal bfg(string category) : base(category) {} }
        [Serializable] internal sealed class bfi : CategoryFilter { internal bfi(string category) : base(category) {} }
        [Serializable] internal sealed class bfj : CategoryFilter { internal bfj(string category) : base(category) {} }
        [Serializable] internal sealed class bfk : CategoryFilter { internal bfk(string category) : base(category) {} }
        [Serializable] internal sealed class bfl : CategoryFilter { internal bfl(string category) : base(category) {} }
        [Serializable] internal sealed class bfn : CategoryFilter { internal bfn(string category) : base(category) {} }
        [Serializable] internal sealed class bfo : CategoryFilter { internal bfo(string category) : base(category) {} }
        [Serializable] internal sealed class bfs : BrandListFilter { internal bfs(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class bft : BrandListFilter { internal bft(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class bfu : BrandListFilter { internal bfu(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class bfv : BrandListFilter { internal bfv(FSharpList<string> list) : base(list) {} }
        [Serializable] internal sealed class bfw : BrandListFilter { internal bfw(FSharpList<string> list) : base(list) {} }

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
