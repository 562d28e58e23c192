/*
 * Holds the card-list logic for an infoscreen, which is an immutable F# list of cards. It covers
 * membership tests, adding a card by assert, assume or overwrite, removing cards by id or
 * category, merging a shared list with a player's list, and estimating prices. Every operation
 * returns a new list and leaves its input untouched. Adding and merging send the result through
 * sortInfoscreen, so callers get lists in that transform's order. A price estimate folds each
 * card's estimateFunc over refinedInfoscreen's output, and profit is the relative change in that
 * estimate when a card is assumed. The nested classes are the predicates, selectors and folders
 * handed to ListModule calls.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Microsoft.FSharp.Collections.ListModule;
using Microsoft.FSharp.Reflection;
using CardColor = VelmeRix.NoUmbrellasAllowed.DomainTypes.CardColor;


namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Infoscreen
    {
        /// <summary>
        /// True when any card's id equals c exactly, using an ordinal, case-sensitive match. An
        /// empty list gives false.
        /// </summary>
        public static bool has(string c, FSharpList<DomainTypes.Card> i) {
            return Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Card>(new CardIdMatcher(c), i);
        }
        /// <summary>
        /// True when at least one card's color is Red. An empty list gives false.
        /// </summary>
        public static bool hasRed(FSharpList<DomainTypes.Card> i) {
            return Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Card>(new RedCardPredicate(), i);
        }
        /// <summary>
        /// True when at least one card's color is Yellow. The RedColorTest closure used here
        /// compares against CardColor.Yellow.
        /// </summary>
        public static bool hasYellow(FSharpList<DomainTypes.Card> i) {
            return Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Card>(new RedColorTest(), i);
        }
        /// <summary>
        /// True when any card's category string equals c exactly. Cards in other categories,
        /// whatever their color, do not count.
        /// </summary>
        public static bool hasCategory(string c, FSharpList<DomainTypes.Card> i) {
            return Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Card>(new CategoryMatcher(c), i);
        }
        /// <summary>
        /// Exposed as an F# value. Each read returns whatever
        /// Registries.CardFunctions.CardListTransform currently holds, so asserted, assume,
        /// refinedInfoscreen and combineInfoscreen all order their results by that registry entry.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<FSharpList<DomainTypes.Card>,FSharpList<DomainTypes.Card>> sortInfoscreen {
            get {
                return Registries.CardFunctions.CardListTransform;
            }
        }
        /// <summary>
        /// Reduces the list to one card per category, keeps the categories that hold more than one
        /// card, and answers only if exactly one such category exists. Example: categories [a, a,
        /// b] give distinct [a, b], then conflicted [a], then Some "a". [a, a, b, b] gives [a, b]
        /// and then None.
        /// </summary>
        public static FSharpOption<string> conflictedCategory(FSharpList<DomainTypes.Card> infoscreen) {
            FSharpList<DomainTypes.Card> distinctCards = Microsoft.FSharp.Collections.ListModule.DistinctBy<DomainTypes.Card,string>(new CategorySelector(), infoscreen);
            FSharpList<string> conflicted = Microsoft.FSharp.Collections.ListModule.Filter<string>(new CategoryHasDuplicates(infoscreen), Microsoft.FSharp.Collections.ListModule.Map<DomainTypes.Card,string>(new CategoryKeySelector(), distinctCards));
            if (!conflicted.IsEmpty && conflicted.Tail.IsEmpty) {
                return FSharpOption<string>.Some(conflicted.Head);
            }
            // In C#, null is how an F# None option appears. It is returned when no category, or
            // more than one, is duplicated.
            return null;
        }
        /// <summary>
        /// Tests whether card belongs with the reference card cat. A card in the same category
        /// counts unless the card itself is Red. A Gray card also counts whenever cat is Gray,
        /// whatever either category is.
        /// </summary>
        public static bool isCategory(DomainTypes.Card cat, DomainTypes.Card card) {
            bool sameCategoryNotRed = string.Equals(card.category, cat.category)
                && !card.cardColor.Equals(CardColor.Red, LanguagePrimitives.GenericEqualityComparer);
            if (sameCategoryNotRed) {
                return true;
            }
            // A Red card in the same category reaches this point. Because it is not Gray, it
            // returns false.
            if (card.cardColor.Equals(CardColor.Gray, LanguagePrimitives.GenericEqualityComparer)) {
                return cat.cardColor.Equals(CardColor.Gray, LanguagePrimitives.GenericEqualityComparer);
            }
            return false;
        }
        /// <summary>
        /// Returns the first card, in list order, that isCategory places with card and whose tier
        /// is strictly higher. Equal tiers do not count as superior.
        /// </summary>
        public static FSharpOption<DomainTypes.Card> findSuperiorCard(DomainTypes.Card card, FSharpList<DomainTypes.Card> infoscreen) {
            return Microsoft.FSharp.Collections.ListModule.TryFind<DomainTypes.Card>(new SuperiorCategoryCardPredicate(card), infoscreen);
        }
        /// <summary>
        /// When isConflicted reports the list as conflicted, the card is dropped and the input is
        /// returned as it is. Otherwise the card is prepended with no duplicate check and the list
        /// is re-sorted.
        /// </summary>
        public static FSharpList<DomainTypes.Card> asserted(DomainTypes.Card card, FSharpList<DomainTypes.Card> infoscreen) {
            if (isConflicted(infoscreen)) {
                return infoscreen;
            }
            return sortInfoscreen.Invoke(FSharpList<DomainTypes.Card>.Cons(card, infoscreen));
        }
        /// <summary>
        /// Removes every card with this id, not only the first. An id that is absent returns an
        /// equal list.
        /// </summary>
        public static FSharpList<DomainTypes.Card> withoutCard(string id, FSharpList<DomainTypes.Card> @is) {
            return Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Card>(new WithoutCardIdPredicate(id), @is);
        }
        /// <summary>
        /// Drops every card whose category equals the given string, whatever its color or tier.
        /// </summary>
        public static FSharpList<DomainTypes.Card> withoutCardOfCategory(string category, FSharpList<DomainTypes.Card> @is) {
            return Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Card>(new WithoutCategoryPredicate(category), @is);
        }
        /// <summary>
        /// The category match is looked up before the conflict check, but it is only used when the
        /// list is not conflicted. A matched card is replaced by the new one, and with no match the
        /// card is simply added. Either way the result is sorted.
        /// </summary>
        public static FSharpList<DomainTypes.Card> assume(DomainTypes.Card card, FSharpList<DomainTypes.Card> infoscreen) {
            FSharpOption<DomainTypes.Card> matching = findCardMatchingCategory(card, infoscreen);
            if (isConflicted(infoscreen)) {
                return infoscreen;
            }
            if (matching != null) {
                // The new card is prepended before the matched id is filtered out. If the new card
                // has that same id, it is removed as well.
                return sortInfoscreen.Invoke(withoutCard(matching.Value.id, FSharpList<DomainTypes.Card>.Cons(card, infoscreen)));
            }
            return sortInfoscreen.Invoke(FSharpList<DomainTypes.Card>.Cons(card, infoscreen));
        }
        /// <summary>
        /// The substring tests run in order and use ordinal, case-sensitive Contains. The pink and
        /// jewel ids are built by the Card factories. Plain ids come from cardList. Anything left
        /// over becomes a tier-0 "lost" card.
        /// </summary>
        public static DomainTypes.Card createCardFromId(FSharpMap<string,DomainTypes.Card> cardList, string id) {
            if (id.Contains("pink_appraised")) {
                return Card.createAppraisedFromId(id);
            }
            if (id.Contains("pink_recommended")) {
                return Card.createRecommendedFromId(id);
            }
            if (id.Contains("pink_trusted")) {
                return Card.createTrustedFromId(id);
            }
            if (id.Contains("green_jewel")) {
                return Card.createJewelryCardFromID(id);
            }
            if (id.Contains("green_fakeBrandHalf")) {
                // The first 19 characters are the length of the "green_fakeBrandHalf" prefix. An
                // id such as "green_fakeBrandHalfpearl" therefore looks up "green_pearl". A
                // missing key makes the map indexer throw.
                return cardList[string.Concat("green_", id.Substring(19))];
            }
            string certifiedId = null;
            // Each cert id maps to its base id. The resulting card copies the base card's color,
            // tier, category and estimateFunc but keeps the cert id.
            switch (id) {
                case "green_cubic_cert":
                    certifiedId = "green_cubic";
                    break;
                case "green_amethyst_cert":
                    certifiedId = "green_amethyst";
                    break;
                case "green_garnet_cert":
                    certifiedId = "green_garnet";
                    break;
                case "green_topaz_cert":
                    certifiedId = "green_topaz";
                    break;
                case "green_pearl_cert":
                    certifiedId = "green_pearl";
                    break;
                case "green_quartz_cert":
                    certifiedId = "green_quartz";
                    break;
            }
            if (certifiedId != null) {
                // The map indexer throws KeyNotFoundException if the base card is absent from
                // cardList.
                DomainTypes.Card original = cardList[certifiedId];
                return new DomainTypes.Card(original.cardColor, original.tier, id, original.category, original.estimateFunc);
            }
            // Ids that match no pattern are looked up directly in cardList. Only ids that are not
            // found fall through to the lost card.
            FSharpOption<DomainTypes.Card> known = Microsoft.FSharp.Collections.MapModule.TryFind<string,DomainTypes.Card>(id, cardList);
            if (known != null) {
                return known.Value;
            }
            // Ids containing "gray" become Gray "gray_lost", and all others become Green
            // "green_lost". Both get category "lost", tier 0 and an identity estimate.
            bool isGray = id.Contains("gray");
            CardColor color = isGray ? CardColor.Gray : CardColor.Green;
            string prefix = isGray ? "gray" : "green";
            return new DomainTypes.Card(color, 0, string.Concat(prefix, "_lost"), "lost", new IdentityPrice());
        }
        /// <summary>
        /// Unlike assume, this neither checks for conflicts nor sorts. With no match the card is
        /// prepended. A matched card with a strictly higher tier wins and the input is returned
        /// unchanged. On equal or lower tier the new card replaces it.
        /// </summary>
        public static FSharpList<DomainTypes.Card> overWrite(FSharpList<DomainTypes.Card> @is, DomainTypes.Card card) {
            FSharpOption<DomainTypes.Card> matching = findCardMatchingCategory(card, @is);
            if (matching == null) {
                return FSharpList<DomainTypes.Card>.Cons(card, @is);
            }
            DomainTypes.Card existing = matching.Value;
            // On a tie, for example tier 1 against tier 1, this test fails and the incoming card
            // replaces the existing one.
            if (existing.tier > card.tier) {
                return @is;
            }
            return FSharpList<DomainTypes.Card>.Cons(card, withoutCard(existing.id, @is));
        }
        /// <summary>
        /// Folds the list, left to right, into a new list using FoldCardAccumulator, starting from
        /// an empty list, then sorts the result.
        /// </summary>
        public static FSharpList<DomainTypes.Card> refinedInfoscreen(FSharpList<DomainTypes.Card> @is) {
            return sortInfoscreen.Invoke(Microsoft.FSharp.Collections.ListModule.Fold<DomainTypes.Card,FSharpList<DomainTypes.Card>>(new FoldCardAccumulator(), FSharpList<DomainTypes.Card>.Empty, @is));
        }
        /// <summary>
        /// When no card has cardId, the same list is returned. Otherwise withoutCard removes every
        /// card sharing that id, so duplicates go together.
        /// </summary>
        public static FSharpList<DomainTypes.Card> extractCard(string cardId, FSharpList<DomainTypes.Card> infoscreen) {
            FSharpOption<DomainTypes.Card> found = Microsoft.FSharp.Collections.ListModule.TryFind<DomainTypes.Card>(new CardIdEqualityPredicate(cardId), infoscreen);
            if (found == null) {
                return infoscreen;
            }
            return withoutCard(found.Value.id, infoscreen);
        }
        /// <summary>
        /// Cert ids are reduced to their base id before the membership tests. Every other id is
        /// used unchanged.
        /// </summary>
        public static bool isTrueCard(DomainTypes.Haggle h, string nid) {
            string baseId;
            switch (nid) {
                case "green_cubic_cert":
                    baseId = "green_cubic";
                    break;
                case "green_amethyst_cert":
                    baseId = "green_amethyst";
                    break;
                case "green_garnet_cert":
                    baseId = "green_garnet";
                    break;
                case "green_topaz_cert":
                    baseId = "green_topaz";
                    break;
                case "green_pearl_cert":
                    baseId = "green_pearl";
                    break;
                case "green_quartz_cert":
                    baseId = "green_quartz";
                    break;
                default:
                    baseId = nid;
                    break;
            }
            // The pink test uses the id as given. Only the membership tests use the base id. A
            // cert id counts as true when its base card is in cards.
            if (nid.Contains("pink") || has(baseId, h.item.cards)) {
                return true;
            }
            // A card found only in info is true only while no card in h.customer.knownCards has "fakeBrand" in
            // its id.
            if (has(baseId, h.item.info)) {
                return !Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Card>(new FakeBrandCardPredicate(), h.customer.knownCards);
            }
            return false;
        }
        /// <summary>
        /// Unlike isTrueCard, this maps no cert ids and ignores info. Only pink ids and exact ids in
        /// cards count.
        /// </summary>
        public static bool isReallyTrueCard(DomainTypes.Haggle h, string id) {
            if (id.Contains("pink")) {
                return true;
            }
            return has(id, h.item.cards);
        }
        /// <summary>
        /// The player's cards win per category. A shared card is kept only when the player has no
        /// card in its category. Survivors go after the player's cards, and the merged list is then
        /// sorted.
        /// </summary>
        public static FSharpList<DomainTypes.Card> combineInfoscreen(FSharpList<DomainTypes.Card> shared, FSharpList<DomainTypes.Card> player) {
            return sortInfoscreen.Invoke(Microsoft.FSharp.Collections.ListModule.Append<DomainTypes.Card>(player, Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Card>(new NotInPlayerPredicate(player), shared)));
        }
        /// <summary>
        /// An empty list gives 0. Otherwise the price starts at 0 and each card's estimateFunc is
        /// applied in turn over refinedInfoscreen's output, so card order can change the result.
        /// Example: functions x+3 then x*2 give (0+3)*2 = 6.
        /// </summary>
        public static double estimatePrice(FSharpList<DomainTypes.Card> @is) {
            if (@is.IsEmpty) {
                return 0d;
            }
            double price = Microsoft.FSharp.Collections.ListModule.Fold<DomainTypes.Card,double>(new PriceAccumulator(), 0d, refinedInfoscreen(@is));
            // A non-empty list never estimates below 1. For example, a fold result of 0 or 0.4
            // returns 1.
            if (price > 1d) {
                return price;
            }
            return 1d;
        }
        /// <summary>
        /// Only Gray cards are priced. If none are Gray, the filtered list is empty and the result
        /// is 0.
        /// </summary>
        public static double estimateGray(FSharpList<DomainTypes.Card> @is) {
            return estimatePrice(Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Card>(new GrayColorPredicate(), @is));
        }
        /// <summary>
        /// Because estimatePrice clamps any non-empty list to at least 1, the zero guard only fires
        /// for an empty list, which avoids dividing by zero. Example: a base of 4 and 6 after
        /// assuming c gives (6-4)/4 = 0.5.
        /// </summary>
        public static double isProfit(DomainTypes.Card c, FSharpList<DomainTypes.Card> @is) {
            if (estimatePrice(@is) == 0d) {
                return 0d;
            }
            return (estimatePrice(assume(c, @is)) - estimatePrice(@is)) / estimatePrice(@is);
        }
        /// <summary>
        /// Reverses the list, lets the trimmer drop the first profitable card it meets, and
        /// reverses back. The card removed is therefore the last profitable card in the original
        /// order, and the other cards keep their order.
        /// </summary>
        public static FSharpList<DomainTypes.Card> removelastProfitCard(FSharpList<DomainTypes.Card> @is) {
            FSharpFunc<FSharpList<DomainTypes.Card>,FSharpList<DomainTypes.Card>> trimmer = new ProfitableCardTrimmer();
            return Microsoft.FSharp.Collections.ListModule.Reverse<DomainTypes.Card>(trimmer.Invoke(Microsoft.FSharp.Collections.ListModule.Reverse<DomainTypes.Card>(@is)));
        }
        public static FSharpList<DomainTypes.Card> removeYellowRed(FSharpList<DomainTypes.Card> @is) {
            return Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Card>(new NotRedOrYellowPredicate(), @is);
        }
        /// <summary>
        /// Returns the first card whose category is exactly "condition", or None.
        /// </summary>
        public static FSharpOption<DomainTypes.Card> findCondition(FSharpList<DomainTypes.Card> @is) {
            return Microsoft.FSharp.Collections.ListModule.TryFind<DomainTypes.Card>(new ConditionCategoryPredicate(), @is);
        }
        /// <summary>
        /// Matches a "condition" card whose tier is 0.
        /// </summary>
        public static FSharpOption<DomainTypes.Card> getTier1Condition(FSharpList<DomainTypes.Card> @is) {
            return Microsoft.FSharp.Collections.ListModule.TryFind<DomainTypes.Card>(new TierOneConditionPredicate(), @is);
        }
        /// <summary>
        /// Closure for has. It holds the wanted id and compares it ordinally against each card.
        /// </summary>
        [Serializable]
        internal sealed class CardIdMatcher : FSharpFunc<DomainTypes.Card,bool> {
            public string CardId;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CardIdMatcher(string cardId) {
                this.CardId = cardId;
                }
            public override bool Invoke(DomainTypes.Card ic) {
                return string.Equals(ic.id, this.CardId);
                }
        }
        [Serializable]
        internal sealed class RedCardPredicate : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal RedCardPredicate() {
                }
            public override bool Invoke(DomainTypes.Card ic) {
                return ic.cardColor.Equals(CardColor.Red, LanguagePrimitives.GenericEqualityComparer);
                }
        }
        /// <summary>
        /// Closure for hasYellow. It tests for CardColor.Yellow.
        /// </summary>
        [Serializable]
        internal sealed class RedColorTest : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal RedColorTest() {
                }
            public override bool Invoke(DomainTypes.Card ic) {
                return ic.cardColor.Equals(CardColor.Yellow, LanguagePrimitives.GenericEqualityComparer);
                }
        }
        [Serializable]
        internal sealed class CategoryMatcher : FSharpFunc<DomainTypes.Card,bool> {
            public string Category;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CategoryMatcher(string category) {
                this.Category = category;
                }
            public override bool Invoke(DomainTypes.Card ic) {
                return string.Equals(ic.category, this.Category);
                }
        }
        /// <summary>
        /// Builds a sort key of color then category. Tuple comparison orders by color first and
        /// uses category only to break ties.
        /// </summary>
        [Serializable]
        internal sealed class ColorAndCategoryKey : FSharpFunc<DomainTypes.Card,Tuple<CardColor,string>> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ColorAndCategoryKey() {
                }
            public override Tuple<CardColor,string> Invoke(DomainTypes.Card card) {
                return new Tuple<CardColor,string>(card.cardColor, card.category);
                }
        }
        /// <summary>
        /// Wraps ListModule.SortBy with a stored key projection. F# list sorting is stable, so
        /// cards with equal keys keep their relative order.
        /// </summary>
        [Serializable]
        internal sealed class SortByKey : FSharpFunc<FSharpList<DomainTypes.Card>,FSharpList<DomainTypes.Card>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<DomainTypes.Card,Tuple<CardColor,string>> projection;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal SortByKey(FSharpFunc<DomainTypes.Card,Tuple<CardColor,string>> projection) {
                this.projection = projection;
                }
            public override FSharpList<DomainTypes.Card> Invoke(FSharpList<DomainTypes.Card> list) {
                return Microsoft.FSharp.Collections.ListModule.SortBy<DomainTypes.Card,Tuple<CardColor,string>>(projection, list);
                }
        }
        [Serializable]
        internal sealed partial class EmptyCardStringSelector : FSharpFunc<DomainTypes.Card,string> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal EmptyCardStringSelector() {
                }
        }
        [Serializable]
        internal sealed class CategorySelector : FSharpFunc<DomainTypes.Card,string> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CategorySelector() {
                }
            public override string Invoke(DomainTypes.Card card) {
                return card.category;
                }
        }
        [Serializable]
        internal sealed class CategoryEqualityFilter : FSharpFunc<DomainTypes.Card,bool> {
            public string category;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CategoryEqualityFilter(string category) {
                this.category = category;
                }
            public override bool Invoke(DomainTypes.Card card) {
                return string.Equals(card.category, this.category);
                }
        }
        /// <summary>
        /// Holds the full infoscreen, so each category test rescans the whole list. A category
        /// counts once it has two or more cards.
        /// </summary>
        [Serializable]
        internal sealed class CategoryHasDuplicates : FSharpFunc<string,bool> {
            public FSharpList<DomainTypes.Card> infoscreen;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CategoryHasDuplicates(FSharpList<DomainTypes.Card> infoscreen) {
                this.infoscreen = infoscreen;
                }
            public override bool Invoke(string category) {
                return Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Card>(new CategoryEqualityFilter(category), this.infoscreen).Length > 1;
                }
        }
        [Serializable]
        internal sealed class CategoryKeySelector : FSharpFunc<DomainTypes.Card,string> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CategoryKeySelector() {
                }
            public override string Invoke(DomainTypes.Card card) {
                return card.category;
                }
        }
        [Serializable]
        internal sealed partial class CategoryMatchPredicate : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public DomainTypes.Card ReferenceCard;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CategoryMatchPredicate(DomainTypes.Card cat) {
                this.ReferenceCard = cat;
                }
        }
        /// <summary>
        /// Used by findSuperiorCard. It needs both isCategory and a strictly greater tier than the
        /// stored card.
        /// </summary>
        [Serializable]
        internal sealed class SuperiorCategoryCardPredicate : FSharpFunc<DomainTypes.Card,bool> {
            public DomainTypes.Card card;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal SuperiorCategoryCardPredicate(DomainTypes.Card card) {
                this.card = card;
                }
            public override bool Invoke(DomainTypes.Card c) {
                return Infoscreen.isCategory(this.card, c) && c.tier > this.card.tier;
                }
        }
        [Serializable]
        internal sealed class WithoutCardIdPredicate : FSharpFunc<DomainTypes.Card,bool> {
            public string ExcludedId;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal WithoutCardIdPredicate(string id) {
                this.ExcludedId = id;
                }
            public override bool Invoke(DomainTypes.Card c) {
                return !string.Equals(c.id, this.ExcludedId);
                }
        }
        [Serializable]
        internal sealed class WithoutCategoryPredicate : FSharpFunc<DomainTypes.Card,bool> {
            public string category;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal WithoutCategoryPredicate(string category) {
                this.category = category;
                }
            public override bool Invoke(DomainTypes.Card c) {
                return !string.Equals(c.category, this.category);
                }
        }
        /// <summary>
        /// Returns its input unchanged. It serves as the estimateFunc of lost cards, so in an
        /// estimatePrice fold they leave the running price as it is.
        /// </summary>
        [Serializable]
        internal sealed class IdentityPrice : FSharpFunc<double,double> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal IdentityPrice() {
                }
            public override double Invoke(double x) {
                return x;
                }
        }
        [Serializable]
        internal sealed partial class FoldCardAccumulator : OptimizedClosures.FSharpFunc<FSharpList<DomainTypes.Card>,DomainTypes.Card,FSharpList<DomainTypes.Card>> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal FoldCardAccumulator() {
                }
        }
        [Serializable]
        internal sealed partial class CardByIdLookup : FSharpFunc<string,DomainTypes.Card> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpMap<string,DomainTypes.Card> cardList;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CardByIdLookup(FSharpMap<string,DomainTypes.Card> cardList) {
                this.cardList = cardList;
                }
        }
        /// <summary>
        /// Ordinal id match used by extractCard to find the first card to remove.
        /// </summary>
        [Serializable]
        internal sealed class CardIdEqualityPredicate : FSharpFunc<DomainTypes.Card,bool> {
            public string cardId;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CardIdEqualityPredicate(string cardId) {
                this.cardId = cardId;
                }
            public override bool Invoke(DomainTypes.Card card) {
                return string.Equals(card.id, this.cardId);
                }
        }
        /// <summary>
        /// True for any card whose id contains "fakeBrand" anywhere, case-sensitively.
        /// </summary>
        [Serializable]
        internal sealed class FakeBrandCardPredicate : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal FakeBrandCardPredicate() {
                }
            public override bool Invoke(DomainTypes.Card c) {
                return c.id.Contains("fakeBrand");
                }
        }
        [Serializable]
        internal sealed class SameCategoryPredicate : FSharpFunc<DomainTypes.Card,bool> {
            public DomainTypes.Card card;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal SameCategoryPredicate(DomainTypes.Card card) {
                this.card = card;
                }
            public override bool Invoke(DomainTypes.Card privateCard) {
                return string.Equals(this.card.category, privateCard.category);
                }
        }
        /// <summary>
        /// Keeps a shared card only while no card in player has its category. Player cards of any
        /// color block it.
        /// </summary>
        [Serializable]
        internal sealed class NotInPlayerPredicate : FSharpFunc<DomainTypes.Card,bool> {
            public FSharpList<DomainTypes.Card> player;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal NotInPlayerPredicate(FSharpList<DomainTypes.Card> player) {
                this.player = player;
                }
            public override bool Invoke(DomainTypes.Card card) {
                return !Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Card>(new SameCategoryPredicate(card), this.player);
                }
        }
        /// <summary>
        /// Folder for estimatePrice. It passes the running price into the card's own estimateFunc,
        /// so each card can add to, scale or replace the price.
        /// </summary>
        [Serializable]
        internal sealed class PriceAccumulator : OptimizedClosures.FSharpFunc<double,DomainTypes.Card,double> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal PriceAccumulator() {
                }
            public override double Invoke(double price, DomainTypes.Card card) {
                return card.estimateFunc.Invoke(price);
            }
        }
        [Serializable]
        internal sealed class GrayColorPredicate : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal GrayColorPredicate() {
                }
            public override bool Invoke(DomainTypes.Card card) {
                return card.cardColor.Equals(CardColor.Gray, LanguagePrimitives.GenericEqualityComparer);
                }
        }
        /// <summary>
        /// Walks the reversed list from its head. It stops at the first card with positive profit
        /// and drops it, rebuilding the skipped cards in front of the rest. The recursion is not
        /// tail-recursive, so depth grows with list length.
        /// </summary>
        [Serializable]
        internal sealed class ProfitableCardTrimmer : FSharpFunc<FSharpList<DomainTypes.Card>,FSharpList<DomainTypes.Card>> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ProfitableCardTrimmer() {
                }
            public override FSharpList<DomainTypes.Card> Invoke(FSharpList<DomainTypes.Card> @is) {
                if (@is.IsEmpty) {
                    return FSharpList<DomainTypes.Card>.Empty;
                    }
                DomainTypes.Card head = @is.Head;
                FSharpList<DomainTypes.Card> rest = @is.Tail;
                // Profit is measured against the remaining reversed suffix, which still contains
                // head itself. With an empty suffix base the guard inside isProfit yields 0, so
                // the card is kept.
                if (Infoscreen.isProfit(head, @is) > 0d) {
                    return rest;
                    }
                return FSharpList<DomainTypes.Card>.Cons(head, Invoke(rest));
                }
        }
        /// <summary>
        /// Filter for removeYellowRed. Cards of any other color pass.
        /// </summary>
        [Serializable]
        internal sealed class NotRedOrYellowPredicate : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal NotRedOrYellowPredicate() {
                }
            public override bool Invoke(DomainTypes.Card c) {
                bool redOrYellow = c.cardColor.Equals(CardColor.Red, LanguagePrimitives.GenericEqualityComparer)
                    || c.cardColor.Equals(CardColor.Yellow, LanguagePrimitives.GenericEqualityComparer);
                return !redOrYellow;
                }
        }
        [Serializable]
        internal sealed class ConditionCategoryPredicate : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ConditionCategoryPredicate() {
                }
            public override bool Invoke(DomainTypes.Card c) {
                return string.Equals(c.category, "condition");
                }
        }
        /// <summary>
        /// Requires category "condition" and tier exactly 0. Higher tiers are skipped.
        /// </summary>
        [Serializable]
        internal sealed class TierOneConditionPredicate : FSharpFunc<DomainTypes.Card,bool> {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal TierOneConditionPredicate() {
                }
            public override bool Invoke(DomainTypes.Card c) {
                return string.Equals(c.category, "condition") && c.tier == 0;
                }
        }
    }
}
