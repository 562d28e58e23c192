/*
 * Declares the shop game's data model as F#-style unions and records. The plain enumerations are
 * CardColor, CurationStatus, HaggleStatus, TickPipe, Modifier and CharType, and they compare and
 * hash by tag alone. HaggleAction, Record, CustomerSuggest, CustomerAction, CustomerPresentation
 * and LoanStatus are unions whose cases carry data in nested classes. Card, Item, Curation,
 * Haggle, Inven, Display and the other records keep every field readonly and set it only in the
 * constructor, so changing a value means building a new instance with every argument. Callers
 * branch on Tag or an Is property and cast to the nested case class to read its Item. The shelf
 * checks in Display read Display.forced, Inven.customPrice and Inven.cardlist from these records.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class DomainTypes
    {
        /// <summary>The colour of an info card: the kind of fact it tells.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class CardColor : IEquatable<CardColor>, IStructuralEquatable, IComparable<CardColor>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case numbers for switch statements on Tag. Each constant equals the value its static
            /// property passes to the constructor and is also the index into the ToString name
            /// array. A new colour needs all three kept in step: a tag of 6 with only six names
            /// would make ToString throw IndexOutOfRangeException.
            /// </summary>
            public static class Tags
            {
                public const int Gray = 0;
                public const int Green = 1;
                public const int Blue = 2;
                public const int Pink = 3;
                public const int Red = 4;
                public const int Yellow = 5;
            }

            /// <summary>
            /// _tag is the only state the class holds. Two CardColor objects are equal whenever
            /// their tags match, even when one was built through the internal constructor instead
            /// of being taken from the static properties.
            /// </summary>
            internal readonly int _tag;
            internal CardColor(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            /// <summary>
            /// Each colour is one shared instance, created when the type is first used. Because the
            /// constructor is internal, code outside this assembly can only obtain these six
            /// values. The CompilationMapping markers let FSharp.Core reflection and %A printing
            /// recognise the class as a union and number its cases.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static CardColor Gray { get; } = new CardColor(0);
            public bool IsGray => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static CardColor Green { get; } = new CardColor(1);
            public bool IsGreen => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static CardColor Blue { get; } = new CardColor(2);
            public bool IsBlue => this._tag == 2;
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static CardColor Pink { get; } = new CardColor(3);
            public bool IsPink => this._tag == 3;
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static CardColor Red { get; } = new CardColor(4);
            public bool IsRed => this._tag == 4;
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static CardColor Yellow { get; } = new CardColor(5);
            public bool IsYellow => this._tag == 5;
            /// <summary>
            /// Returns false for null and otherwise compares tags. The object and comparer
            /// overloads convert with as, so an argument of another type becomes null and gives
            /// false instead of throwing.
            /// </summary>
            public bool Equals(CardColor obj) => obj != null && this._tag == obj._tag;
            public override bool Equals(object obj) => this.Equals(obj as CardColor);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as CardColor);
            /// <summary>
            /// The hash is the tag itself, 0 to 5, so values that Equals calls equal always hash
            /// alike, and a HashSet of colours holds at most six entries.
            /// </summary>
            public override int GetHashCode() => this._tag;
            public int GetHashCode(IEqualityComparer comp) => this._tag;
            /// <summary>
            /// Sorting follows tag order, from Gray (0) to Yellow (5), and a null argument sorts
            /// below every colour because the result is then 1. The object overloads use a hard
            /// cast, so an argument of another type throws InvalidCastException, while a null
            /// object still returns 1.
            /// </summary>
            public int CompareTo(CardColor obj) => obj == null ? 1 : this._tag.CompareTo(obj._tag);
            public int CompareTo(object obj) => this.CompareTo((CardColor)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((CardColor)obj);
            /// <summary>
            /// Picks the name by using the tag as an array index, so Pink (tag 3) prints "Pink". A
            /// fresh array is built on every call, which matters only in hot loops.
            /// </summary>
            public override string ToString() => new[] { "Gray", "Green", "Blue", "Pink", "Red", "Yellow" }[this._tag];
        }

        /// <summary>An info card: colour, tier (0 is tier 1), id, category and its estimate step.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Card
        {
            /// <summary>
            /// These five fields back the read-only properties below. The second number of each
            /// Field marker is the field's position, and it matches the constructor's parameter
            /// order.
            /// </summary>
            internal readonly DomainTypes.CardColor cardColorField;
            internal readonly int tierField;
            internal readonly string idField;
            internal readonly string categoryField;
            /// <summary>
            /// An F# function value from double to double, called as estimateFunc.Invoke(x). The
            /// record only carries it and applies it to nothing itself.
            /// </summary>
            internal readonly FSharpFunc<double, double> estimateFuncField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public DomainTypes.CardColor cardColor => this.cardColorField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int tier => this.tierField;
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string id => this.idField;
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string category => this.categoryField;
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public FSharpFunc<double, double> estimateFunc => this.estimateFuncField;
            /// <summary>
            /// Stores each argument as given without any check, so a null id, category, colour or
            /// function is kept as it is. Two cards built from the same arguments are still
            /// distinct objects, because this record does not override Equals.
            /// </summary>
            public Card(DomainTypes.CardColor cardColor, int tier, string id, string category, FSharpFunc<double, double> estimateFunc)
            {
                this.cardColorField = cardColor;
                this.tierField = tier;
                this.idField = id;
                this.categoryField = category;
                this.estimateFuncField = estimateFunc;
            }
        }

        /// <summary>An item: id, image number, name, its true cards and its second card list.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Item
        {
            /// <summary>
            /// imageId is an integer, while id and name are strings. cards and info are two
            /// separate immutable F# lists of Card, and nothing here keeps them in step or removes
            /// duplicates from either one.
            /// </summary>
            internal readonly string idField;
            internal readonly int imageIdField;
            internal readonly string nameField;
            internal readonly FSharpList<DomainTypes.Card> cardsField;
            internal readonly FSharpList<DomainTypes.Card> infoField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string id => this.idField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int imageId => this.imageIdField;
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string name => this.nameField;
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public FSharpList<DomainTypes.Card> cards => this.cardsField;
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public FSharpList<DomainTypes.Card> info => this.infoField;
            /// <summary>
            /// Stores each argument unchanged. An empty card list is FSharpList&lt;Card&gt;.Empty
            /// rather than null, so callers that walk cards or info with Head/Tail expect that
            /// value.
            /// </summary>
            public Item(string id, int imageId, string name, FSharpList<DomainTypes.Card> cards, FSharpList<DomainTypes.Card> info)
            {
                this.idField = id;
                this.imageIdField = imageId;
                this.nameField = name;
                this.cardsField = cards;
                this.infoField = info;
            }
        }

        /// <summary>The stage of a curation request.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class CurationStatus : IEquatable<CurationStatus>, IStructuralEquatable, IComparable<CurationStatus>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case numbers 0 to 2, following the order of the static properties below and of the
            /// names in ToString.
            /// </summary>
            public static class Tags
            {
                public const int Suggesting = 0;
                public const int SuggestWithoutHaggle = 1;
                public const int Haggling = 2;
            }

            /// <summary>
            /// Only the tag is stored. Equality, hashing and ordering all use it in the same way as
            /// CardColor, so Suggesting &lt; SuggestWithoutHaggle &lt; Haggling.
            /// </summary>
            internal readonly int _tag;
            internal CurationStatus(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static CurationStatus Suggesting { get; } = new CurationStatus(0);
            public bool IsSuggesting => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static CurationStatus SuggestWithoutHaggle { get; } = new CurationStatus(1);
            public bool IsSuggestWithoutHaggle => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static CurationStatus Haggling { get; } = new CurationStatus(2);
            public bool IsHaggling => this._tag == 2;
            /// <summary>
            /// Returns false for null and otherwise compares tags, so any two instances with tag 2
            /// are equal as Haggling even if they are not the shared instance.
            /// </summary>
            public bool Equals(CurationStatus obj) => obj != null && this._tag == obj._tag;
            public override bool Equals(object obj) => this.Equals(obj as CurationStatus);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as CurationStatus);
            public override int GetHashCode() => this._tag;
            public int GetHashCode(IEqualityComparer comp) => this._tag;
            /// <summary>
            /// A null argument gives 1. The object overloads hard-cast, so passing another type
            /// throws InvalidCastException.
            /// </summary>
            public int CompareTo(CurationStatus obj) => obj == null ? 1 : this._tag.CompareTo(obj._tag);
            public int CompareTo(object obj) => this.CompareTo((CurationStatus)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((CurationStatus)obj);
            /// <summary>
            /// The index into the three names is the tag, so SuggestWithoutHaggle (1) prints its
            /// own name.
            /// </summary>
            public override string ToString() => new[] { "Suggesting", "SuggestWithoutHaggle", "Haggling" }[this._tag];
        }

        /// <summary>A customer's request for an item: id, the item offered, stage, actions to present, actions so far and the condition the item must meet.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Curation
        {
            /// <summary>
            /// id is a plain string and is not checked for uniqueness here.
            /// </summary>
            internal readonly string idField;
            /// <summary>
            /// The F# option represents None as null. Test it with OptionModule.IsSome before
            /// reading item.Value, because reading Value on None throws NullReferenceException.
            /// </summary>
            internal readonly FSharpOption<DomainTypes.Item> itemField;
            internal readonly DomainTypes.CurationStatus statusField;
            /// <summary>
            /// presentations and offers are both immutable lists of CurationAction, and both start
            /// as whatever the caller passes. An empty list is FSharpList.Empty, never null when
            /// built by F# code.
            /// </summary>
            internal readonly FSharpList<DomainTypes.CurationAction> presentationsField;
            internal readonly FSharpList<DomainTypes.CurationAction> offersField;
            /// <summary>
            /// The type name keeps its spelling CurationConditon. It is a union with cases ByItem,
            /// ByAndCard and ByOrCard, each holding a list of strings.
            /// </summary>
            internal readonly DomainTypes.CurationConditon conditionField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string id => this.idField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<DomainTypes.Item> item => this.itemField;
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public DomainTypes.CurationStatus status => this.statusField;
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public FSharpList<DomainTypes.CurationAction> presentations => this.presentationsField;
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public FSharpList<DomainTypes.CurationAction> offers => this.offersField;
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public DomainTypes.CurationConditon condition => this.conditionField;
            /// <summary>
            /// Stores the six arguments unchanged. Moving a curation to another stage means
            /// constructing a new Curation with a different status and copying the other five
            /// fields.
            /// </summary>
            public Curation(string id, FSharpOption<DomainTypes.Item> item, DomainTypes.CurationStatus status, FSharpList<DomainTypes.CurationAction> presentations, FSharpList<DomainTypes.CurationAction> offers, DomainTypes.CurationConditon condition)
            {
                this.idField = id;
                this.itemField = item;
                this.statusField = status;
                this.presentationsField = presentations;
                this.offersField = offers;
                this.conditionField = condition;
            }
        }

        /// <summary>A customer: the cards they claim, their personality and the presentations waiting to be shown.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Character<T>
        {
            /// <summary>
            /// knownCards is an immutable F# list of Card. Adding a card means building a new list,
            /// for example FSharpList&lt;Card&gt;.Cons(card, knownCards), and a new Character
            /// around it.
            /// </summary>
            internal readonly FSharpList<DomainTypes.Card> knownCardsField;
            internal readonly DomainTypes.Personality personalityField;
            /// <summary>
            /// presentations is an F# list in which Head is the first element and IsEmpty tells
            /// when none remain. Nothing in this record orders or consumes it.
            /// </summary>
            internal readonly FSharpList<DomainTypes.CustomerPresentation> presentationsField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public FSharpList<DomainTypes.Card> knownCards => this.knownCardsField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public DomainTypes.Personality personality => this.personalityField;
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public FSharpList<DomainTypes.CustomerPresentation> presentations => this.presentationsField;
            /// <summary>
            /// The type parameter T is not used by any field. The record is used as
            /// Character&lt;Haggle&gt; inside Haggle, and the constructor copies its three
            /// arguments.
            /// </summary>
            public Character(FSharpList<DomainTypes.Card> knownCards, DomainTypes.Personality personality, FSharpList<DomainTypes.CustomerPresentation> presentations)
            {
                this.knownCardsField = knownCards;
                this.personalityField = personality;
                this.presentationsField = presentations;
            }
        }

        /// <summary>A chain of named pipes that each may answer (Some) or pass (None), ending in a stopper that always answers.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Tubing<T, S>
        {
            /// <summary>
            /// Each pipe is a (name, function) tuple, and its function is curried. For a
            /// Tubing&lt;Card, Haggle&gt;, running the pipe on card c and haggle h is
            /// pipe.Item2.Invoke(c).Invoke(h), and the resulting FSharpOption&lt;Haggle&gt; is null
            /// when the pipe passes.
            /// </summary>
            internal readonly FSharpList<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>> pipesField;
            /// <summary>
            /// The stopper has the same curried shape, stopper.Invoke(t).Invoke(s), but returns S
            /// directly, so there is no option to unwrap.
            /// </summary>
            internal readonly FSharpFunc<T, FSharpFunc<S, S>> stopperField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public FSharpList<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>> pipes => this.pipesField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpFunc<T, FSharpFunc<S, S>> stopper => this.stopperField;
            /// <summary>
            /// Keeps the pipe list in the order given. The name strings are not checked for
            /// uniqueness or null.
            /// </summary>
            public Tubing(FSharpList<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>> pipes, FSharpFunc<T, FSharpFunc<S, S>> stopper)
            {
                this.pipesField = pipes;
                this.stopperField = stopper;
            }
        }

        /// <summary>Where a haggle stands.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class HaggleStatus : IEquatable<HaggleStatus>, IStructuralEquatable, IComparable<HaggleStatus>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case numbers 0 to 2: Haggling, Sold and Fail, in the order of the properties and the
            /// ToString names.
            /// </summary>
            public static class Tags
            {
                public const int Haggling = 0;
                public const int Sold = 1;
                public const int Fail = 2;
            }

            /// <summary>
            /// As with the other enumerations, the tag alone decides equality, hashing (the hash is
            /// the tag) and ordering.
            /// </summary>
            internal readonly int _tag;
            internal HaggleStatus(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static HaggleStatus Haggling { get; } = new HaggleStatus(0);
            public bool IsHaggling => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static HaggleStatus Sold { get; } = new HaggleStatus(1);
            public bool IsSold => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static HaggleStatus Fail { get; } = new HaggleStatus(2);
            public bool IsFail => this._tag == 2;
            /// <summary>
            /// Returns false for null and otherwise compares tags, so
            /// status.Equals(HaggleStatus.Sold) works on any instance with tag 1.
            /// </summary>
            public bool Equals(HaggleStatus obj) => obj != null && this._tag == obj._tag;
            public override bool Equals(object obj) => this.Equals(obj as HaggleStatus);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as HaggleStatus);
            public override int GetHashCode() => this._tag;
            public int GetHashCode(IEqualityComparer comp) => this._tag;
            /// <summary>
            /// A null argument gives 1, and the object overloads throw InvalidCastException for an
            /// argument of another type.
            /// </summary>
            public int CompareTo(HaggleStatus obj) => obj == null ? 1 : this._tag.CompareTo(obj._tag);
            public int CompareTo(object obj) => this.CompareTo((HaggleStatus)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((HaggleStatus)obj);
            /// <summary>
            /// Returns "Haggling", "Sold" or "Fail" by using the tag as an array index.
            /// </summary>
            public override string ToString() => new[] { "Haggling", "Sold", "Fail" }[this._tag];
        }

        /// <summary>One move of a haggle, kept in its history with the tick it happened at (CustomerAskForPriceSuggest: the customer nags for a price).</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class HaggleAction
        {
            /// <summary>
            /// Fourteen cases, numbered 0 to 13. Nine carry one value, either a price as a double
            /// or a Card. The five without data are PlayerDeclinePrice, PlayerInsist,
            /// CustomerDeclineDeal, PlayerGiveUp and CustomerAskForPriceSuggest.
            /// </summary>
            public static class Tags
            {
                public const int PlayerSuggestPrice = 0;
                public const int CustomerSuggestPrice = 1;
                public const int PlayerSuggestCard = 2;
                public const int CustomerAcceptCard = 3;
                public const int CustomerDeclineCard = 4;
                public const int CustomerDeclinePrice = 5;
                public const int PlayerDeclinePrice = 6;
                public const int PlayerInsist = 7;
                public const int CustomerAcceptDeal = 8;
                public const int CustomerDeclineDeal = 9;
                public const int PlayerGiveUp = 10;
                public const int PlayerHideCard = 11;
                public const int CustomerAskForPriceSuggest = 12;
                public const int PriceStamp = 13;
            }

            /// <summary>
            /// HaggleAction overrides neither Equals nor GetHashCode, so two actions made by
            /// separate NewPlayerSuggestPrice(5.0) calls are different objects to Equals. To
            /// compare two actions, compare Tag and then Item.
            /// </summary>
            internal readonly int _tag;
            internal HaggleAction(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            /// <summary>
            /// To read a case's value, test IsPlayerSuggestPrice (or Tag ==
            /// Tags.PlayerSuggestPrice) and then cast: ((HaggleAction.PlayerSuggestPrice)a).Item
            /// gives the price.
            /// </summary>
            public bool IsPlayerSuggestPrice => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static HaggleAction NewPlayerSuggestPrice(double item) => new PlayerSuggestPrice(item);
            /// <summary>
            /// The nested class has the same name as the case, so inside HaggleAction the name
            /// PlayerSuggestPrice means this class. Its internal constructor forces code outside
            /// the assembly to use NewPlayerSuggestPrice.
            /// </summary>
            public sealed class PlayerSuggestPrice : HaggleAction
            {
                internal readonly double item;
                internal PlayerSuggestPrice(double item) : base(0) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public double Item => this.item;
            }
            public bool IsCustomerSuggestPrice => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static HaggleAction NewCustomerSuggestPrice(double item) => new CustomerSuggestPrice(item);
            /// <summary>
            /// The customer's counter-price, stored as a double. It is built only through
            /// NewCustomerSuggestPrice, and each call returns a new object.
            /// </summary>
            public sealed class CustomerSuggestPrice : HaggleAction
            {
                internal readonly double item;
                internal CustomerSuggestPrice(double item) : base(1) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public double Item => this.item;
            }
            public bool IsPlayerSuggestCard => this._tag == 2;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static HaggleAction NewPlayerSuggestCard(DomainTypes.Card item) => new PlayerSuggestCard(item);
            /// <summary>
            /// The three card cases that follow (player suggests, customer accepts, customer
            /// declines) share this layout: one Card in Item, passed to the factory unchanged.
            /// </summary>
            public sealed class PlayerSuggestCard : HaggleAction
            {
                internal readonly DomainTypes.Card item;
                internal PlayerSuggestCard(DomainTypes.Card item) : base(2) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public DomainTypes.Card Item => this.item;
            }
            public bool IsCustomerAcceptCard => this._tag == 3;
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static HaggleAction NewCustomerAcceptCard(DomainTypes.Card item) => new CustomerAcceptCard(item);
            public sealed class CustomerAcceptCard : HaggleAction
            {
                internal readonly DomainTypes.Card item;
                internal CustomerAcceptCard(DomainTypes.Card item) : base(3) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public DomainTypes.Card Item => this.item;
            }
            public bool IsCustomerDeclineCard => this._tag == 4;
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static HaggleAction NewCustomerDeclineCard(DomainTypes.Card item) => new CustomerDeclineCard(item);
            public sealed class CustomerDeclineCard : HaggleAction
            {
                internal readonly DomainTypes.Card item;
                internal CustomerDeclineCard(DomainTypes.Card item) : base(4) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
                public DomainTypes.Card Item => this.item;
            }
            public bool IsCustomerDeclinePrice => this._tag == 5;
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static HaggleAction NewCustomerDeclinePrice(double item) => new CustomerDeclinePrice(item);
            /// <summary>
            /// Holds the declined price, so the history keeps which figure the customer refused.
            /// </summary>
            public sealed class CustomerDeclinePrice : HaggleAction
            {
                internal readonly double item;
                internal CustomerDeclinePrice(double item) : base(5) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
                public double Item => this.item;
            }
            public bool IsPlayerDeclinePrice => this._tag == 6;
            /// <summary>
            /// A case without data is one shared instance whose nested class is internal. Outside
            /// the assembly it is recognised only through Tag or its Is property, never by a type
            /// test.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            public static HaggleAction PlayerDeclinePrice { get; } = new _PlayerDeclinePrice();
            internal sealed class _PlayerDeclinePrice : HaggleAction { internal _PlayerDeclinePrice() : base(6) { } }
            public bool IsPlayerInsist => this._tag == 7;
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            public static HaggleAction PlayerInsist { get; } = new _PlayerInsist();
            internal sealed class _PlayerInsist : HaggleAction { internal _PlayerInsist() : base(7) { } }
            public bool IsCustomerAcceptDeal => this._tag == 8;
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            public static HaggleAction NewCustomerAcceptDeal(double item) => new CustomerAcceptDeal(item);
            /// <summary>
            /// Holds the agreed price as a double, the only value a deal acceptance carries.
            /// </summary>
            public sealed class CustomerAcceptDeal : HaggleAction
            {
                internal readonly double item;
                internal CustomerAcceptDeal(double item) : base(8) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
                public double Item => this.item;
            }
            public bool IsCustomerDeclineDeal => this._tag == 9;
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            public static HaggleAction CustomerDeclineDeal { get; } = new _CustomerDeclineDeal();
            internal sealed class _CustomerDeclineDeal : HaggleAction { internal _CustomerDeclineDeal() : base(9) { } }
            public bool IsPlayerGiveUp => this._tag == 10;
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            public static HaggleAction PlayerGiveUp { get; } = new _PlayerGiveUp();
            internal sealed class _PlayerGiveUp : HaggleAction { internal _PlayerGiveUp() : base(10) { } }
            public bool IsPlayerHideCard => this._tag == 11;
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            public static HaggleAction NewPlayerHideCard(DomainTypes.Card item) => new PlayerHideCard(item);
            /// <summary>
            /// Holds the Card the player hides, built through NewPlayerHideCard.
            /// </summary>
            public sealed class PlayerHideCard : HaggleAction
            {
                internal readonly DomainTypes.Card item;
                internal PlayerHideCard(DomainTypes.Card item) : base(11) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
                public DomainTypes.Card Item => this.item;
            }
            public bool IsCustomerAskForPriceSuggest => this._tag == 12;
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            public static HaggleAction CustomerAskForPriceSuggest { get; } = new _CustomerAskForPriceSuggest();
            internal sealed class _CustomerAskForPriceSuggest : HaggleAction { internal _CustomerAskForPriceSuggest() : base(12) { } }
            public bool IsPriceStamp => this._tag == 13;
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            public static HaggleAction NewPriceStamp(double item) => new PriceStamp(item);
            /// <summary>
            /// Holds a price as a double, like the other price cases. Only its tag, 13, tells it
            /// apart from them.
            /// </summary>
            public sealed class PriceStamp : HaggleAction
            {
                internal readonly double item;
                internal PriceStamp(double item) : base(13) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
                public double Item => this.item;
            }
            /// <summary>
            /// Formats with F#'s "%+A" printer, which uses the union markers to print the case name
            /// followed by its data. A new format object is built on every call.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HaggleAction, string>>(new PrintfFormat<FSharpFunc<HaggleAction, string>, Unit, string, string, HaggleAction>("%+A")).Invoke(this);
        }

        /// <summary>The kind of a tick pipe; only GoingToAccept (tag 2) means the customer is about to accept.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class TickPipe : IEquatable<TickPipe>, IStructuralEquatable, IComparable<TickPipe>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case numbers 0 to 5 for the kinds of tick pipe. They are paired with handlers in
            /// Haggle.tickPipes.
            /// </summary>
            public static class Tags
            {
                public const int Nagging = 0;
                public const int Silence = 1;
                public const int GoingToAccept = 2;
                public const int GoingToDecline = 3;
                public const int Hue = 4;
                public const int Modifier = 5;
            }

            /// <summary>
            /// Only the tag is stored. Equality, hashing and ordering follow it exactly as in the
            /// other plain enumerations.
            /// </summary>
            internal readonly int _tag;
            internal TickPipe(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static TickPipe Nagging { get; } = new TickPipe(0);
            public bool IsNagging => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static TickPipe Silence { get; } = new TickPipe(1);
            public bool IsSilence => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static TickPipe GoingToAccept { get; } = new TickPipe(2);
            public bool IsGoingToAccept => this._tag == 2;
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static TickPipe GoingToDecline { get; } = new TickPipe(3);
            public bool IsGoingToDecline => this._tag == 3;
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static TickPipe Hue { get; } = new TickPipe(4);
            public bool IsHue => this._tag == 4;
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static TickPipe Modifier { get; } = new TickPipe(5);
            public bool IsModifier => this._tag == 5;
            /// <summary>
            /// Returns false for null and otherwise compares tags, so two TickPipe values are equal
            /// exactly when they are the same kind.
            /// </summary>
            public bool Equals(TickPipe obj) => obj != null && this._tag == obj._tag;
            public override bool Equals(object obj) => this.Equals(obj as TickPipe);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as TickPipe);
            public override int GetHashCode() => this._tag;
            public int GetHashCode(IEqualityComparer comp) => this._tag;
            /// <summary>
            /// A null argument gives 1, and the object overloads throw InvalidCastException for an
            /// argument of another type.
            /// </summary>
            public int CompareTo(TickPipe obj) => obj == null ? 1 : this._tag.CompareTo(obj._tag);
            public int CompareTo(object obj) => this.CompareTo((TickPipe)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((TickPipe)obj);
            /// <summary>
            /// Picks the name by tag index, so Hue (4) prints "Hue".
            /// </summary>
            public override string ToString() => new[] { "Nagging", "Silence", "GoingToAccept", "GoingToDecline", "Hue", "Modifier" }[this._tag];
        }

        /// <summary>A haggle: who, its tick count and status, the item, the customer, the standing offer, the player's cards, the history (newest first), the dialogue, and the hooks, pipes and handlers that answer the player's moves.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Haggle
        {
            /// <summary>
            /// customerId is a plain string. tickCount is an int, and this record neither advances
            /// it nor checks its range.
            /// </summary>
            internal readonly string customerIdField;
            internal readonly int tickCountField;
            /// <summary>
            /// status uses HaggleStatus. Nothing here stops the other fields from changing after it
            /// reaches Sold or Fail.
            /// </summary>
            internal readonly DomainTypes.HaggleStatus statusField;
            internal readonly DomainTypes.Item itemField;
            internal readonly DomainTypes.Character<DomainTypes.Haggle> customerField;
            /// <summary>
            /// The standing offer is an FSharpOption&lt;double&gt; in which None is null. Check it
            /// with OptionModule.IsSome before reading offer.Value.
            /// </summary>
            internal readonly FSharpOption<double> offerField;
            internal readonly FSharpList<DomainTypes.Card> playerCardsField;
            /// <summary>
            /// Each entry is a Tuple in which Item1 is the tick and Item2 the action. Recording a
            /// move at tick 12 is FSharpList.Cons(Tuple.Create(12, action), history), which puts it
            /// at the head.
            /// </summary>
            internal readonly FSharpList<Tuple<int, DomainTypes.HaggleAction>> historyField;
            internal readonly string dialogueField;
            /// <summary>
            /// An optional curried hook for a played card. When it is Some, call
            /// onCard.Value.Invoke(card).Invoke(haggle) and treat a null result as None.
            /// </summary>
            internal readonly FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onCardField;
            /// <summary>
            /// The same shape as onCard, but it receives the price as a double.
            /// </summary>
            internal readonly FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onPriceField;
            /// <summary>
            /// Card pipes and price pipes are Tubing records, and both are required rather than
            /// optional. The Tubing type explains how to invoke one pipe.
            /// </summary>
            internal readonly DomainTypes.Tubing<DomainTypes.Card, DomainTypes.Haggle> cardPipesField;
            internal readonly DomainTypes.Tubing<double, DomainTypes.Haggle> pricePipesField;
            /// <summary>
            /// onAccept is required and curried: onAccept.Invoke(price).Invoke(haggle) returns the
            /// next Haggle directly, with no option around it.
            /// </summary>
            internal readonly FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onAcceptField;
            /// <summary>
            /// onDecline takes just the haggle and returns the next one. It is required, not
            /// optional.
            /// </summary>
            internal readonly FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> onDeclineField;
            /// <summary>
            /// The Again variants have the same shapes as onAccept and onDecline. They are separate
            /// fields, so each pair can be set independently.
            /// </summary>
            internal readonly FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onAcceptAgainField;
            internal readonly FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> onDeclineAgainField;
            /// <summary>
            /// Pairs a TickPipe kind with a handler from Haggle to FSharpOption&lt;Haggle&gt;. The
            /// list keeps the order it was built in, and the same kind may appear more than once.
            /// </summary>
            internal readonly FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> tickPipesField;
            /// <summary>
            /// onIdle is an optional function from Haggle to Haggle. Unlike the other hooks, when
            /// it is present it always returns a Haggle.
            /// </summary>
            internal readonly FSharpOption<FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onIdleField;
            /// <summary>
            /// onTool takes a string first and then the haggle, invoked as
            /// onTool.Value.Invoke(name).Invoke(haggle), and returns an option.
            /// </summary>
            internal readonly FSharpOption<FSharpFunc<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onToolField;
            /// <summary>
            /// onTick and onHide follow the same pattern. Each is an option that is null when
            /// absent and, when present, returns FSharpOption&lt;Haggle&gt;.
            /// </summary>
            internal readonly FSharpOption<FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> onTickField;
            internal readonly FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onHideField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string customerId => this.customerIdField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int tickCount => this.tickCountField;
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public DomainTypes.HaggleStatus status => this.statusField;
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public DomainTypes.Item item => this.itemField;
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public DomainTypes.Character<DomainTypes.Haggle> customer => this.customerField;
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public FSharpOption<double> offer => this.offerField;
            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public FSharpList<DomainTypes.Card> playerCards => this.playerCardsField;
            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public FSharpList<Tuple<int, DomainTypes.HaggleAction>> history => this.historyField;
            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public string dialogue => this.dialogueField;
            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onCard => this.onCardField;
            [CompilationMapping(SourceConstructFlags.Field, 10)]
            public FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onPrice => this.onPriceField;
            [CompilationMapping(SourceConstructFlags.Field, 11)]
            public DomainTypes.Tubing<DomainTypes.Card, DomainTypes.Haggle> cardPipes => this.cardPipesField;
            [CompilationMapping(SourceConstructFlags.Field, 12)]
            public DomainTypes.Tubing<double, DomainTypes.Haggle> pricePipes => this.pricePipesField;
            [CompilationMapping(SourceConstructFlags.Field, 13)]
            public FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onAccept => this.onAcceptField;
            [CompilationMapping(SourceConstructFlags.Field, 14)]
            public FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> onDecline => this.onDeclineField;
            [CompilationMapping(SourceConstructFlags.Field, 15)]
            public FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onAcceptAgain => this.onAcceptAgainField;
            [CompilationMapping(SourceConstructFlags.Field, 16)]
            public FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> onDeclineAgain => this.onDeclineAgainField;
            [CompilationMapping(SourceConstructFlags.Field, 17)]
            public FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> tickPipes => this.tickPipesField;
            [CompilationMapping(SourceConstructFlags.Field, 18)]
            public FSharpOption<FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onIdle => this.onIdleField;
            [CompilationMapping(SourceConstructFlags.Field, 19)]
            public FSharpOption<FSharpFunc<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onTool => this.onToolField;
            [CompilationMapping(SourceConstructFlags.Field, 20)]
            public FSharpOption<FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> onTick => this.onTickField;
            [CompilationMapping(SourceConstructFlags.Field, 21)]
            public FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onHide => this.onHideField;
            /// <summary>
            /// Takes all 22 fields in the order of their Field markers, with no defaults. The
            /// optional hooks must be passed explicitly, for example FSharpOption&lt;...&gt;.None,
            /// which is null. The required functions and Tubing records are not checked for null.
            /// </summary>
            public Haggle(string customerId, int tickCount, DomainTypes.HaggleStatus status, DomainTypes.Item item, DomainTypes.Character<DomainTypes.Haggle> customer, FSharpOption<double> offer, FSharpList<DomainTypes.Card> playerCards, FSharpList<Tuple<int, DomainTypes.HaggleAction>> history, string dialogue, FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onCard, FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onPrice, DomainTypes.Tubing<DomainTypes.Card, DomainTypes.Haggle> cardPipes, DomainTypes.Tubing<double, DomainTypes.Haggle> pricePipes, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onAccept, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> onDecline, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onAcceptAgain, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> onDeclineAgain, FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> tickPipes, FSharpOption<FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> onIdle, FSharpOption<FSharpFunc<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onTool, FSharpOption<FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> onTick, FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onHide)
            {
                this.customerIdField = customerId;
                this.tickCountField = tickCount;
                this.statusField = status;
                this.itemField = item;
                this.customerField = customer;
                this.offerField = offer;
                this.playerCardsField = playerCards;
                this.historyField = history;
                this.dialogueField = dialogue;
                this.onCardField = onCard;
                this.onPriceField = onPrice;
                this.cardPipesField = cardPipes;
                this.pricePipesField = pricePipes;
                this.onAcceptField = onAccept;
                this.onDeclineField = onDecline;
                this.onAcceptAgainField = onAcceptAgain;
                this.onDeclineAgainField = onDeclineAgain;
                this.tickPipesField = tickPipes;
                this.onIdleField = onIdle;
                this.onToolField = onTool;
                this.onTickField = onTick;
                this.onHideField = onHide;
            }
        }

        /// <summary>A purchase.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Bought
        {
            /// <summary>
            /// dialogue is a plain string, and price is a double with no sign or range check.
            /// </summary>
            internal readonly string dialogueField;
            internal readonly DomainTypes.Item itemField;
            internal readonly double priceField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string dialogue => this.dialogueField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public DomainTypes.Item item => this.itemField;
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public double price => this.priceField;
            /// <summary>
            /// Stores the three arguments unchanged.
            /// </summary>
            public Bought(string dialogue, DomainTypes.Item item, double price)
            {
                this.dialogueField = dialogue;
                this.itemField = item;
                this.priceField = price;
            }
        }

        /// <summary>A sale.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Sold
        {
            /// <summary>
            /// The item and the price it sold for. The price is not checked against any estimate
            /// here.
            /// </summary>
            internal readonly DomainTypes.Item itemField;
            internal readonly double priceField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public DomainTypes.Item item => this.itemField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public double price => this.priceField;
            public Sold(DomainTypes.Item item, double price)
            {
                this.itemField = item;
                this.priceField = price;
            }
        }

        /// <summary>An item collected for disposal.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Disposed
        {
            /// <summary>
            /// price is a double, stored as given.
            /// </summary>
            internal readonly DomainTypes.Item itemField;
            internal readonly double priceField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public DomainTypes.Item item => this.itemField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public double price => this.priceField;
            public Disposed(DomainTypes.Item item, double price)
            {
                this.itemField = item;
                this.priceField = price;
            }
        }

        /// <summary>An item lent out and never returned.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Lost
        {
            /// <summary>
            /// Holds only the item, with no price field, unlike Bought, Sold and Disposed.
            /// </summary>
            internal readonly DomainTypes.Item itemField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public DomainTypes.Item item => this.itemField;
            public Lost(DomainTypes.Item item)
            {
                this.itemField = item;
            }
        }

        /// <summary>An entry of the shop's history.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class Record
        {
            /// <summary>
            /// Case numbers 0 to 3, one for each wrapped record type.
            /// </summary>
            public static class Tags
            {
                public const int Bought = 0;
                public const int Sold = 1;
                public const int Disposed = 2;
                public const int Lost = 3;
            }

            /// <summary>
            /// Only the tag is stored. Record overrides neither Equals nor CompareTo, so two
            /// entries are equal only when they are the same object.
            /// </summary>
            internal readonly int _tag;
            internal Record(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            /// <summary>
            /// Each case wraps one record of the same name. Inside Record the names Bought, Sold,
            /// Disposed and Lost mean the nested case classes, which is why the fields name
            /// DomainTypes.Bought and so on in full. A sale's price is read as
            /// ((Record.Sold)r).Item.price.
            /// </summary>
            public bool IsBought => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static Record NewBought(DomainTypes.Bought item) => new Bought(item);
            public sealed class Bought : Record
            {
                internal readonly DomainTypes.Bought item;
                internal Bought(DomainTypes.Bought item) : base(0) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public DomainTypes.Bought Item => this.item;
            }
            public bool IsSold => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static Record NewSold(DomainTypes.Sold item) => new Sold(item);
            public sealed class Sold : Record
            {
                internal readonly DomainTypes.Sold item;
                internal Sold(DomainTypes.Sold item) : base(1) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public DomainTypes.Sold Item => this.item;
            }
            public bool IsDisposed => this._tag == 2;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static Record NewDisposed(DomainTypes.Disposed item) => new Disposed(item);
            public sealed class Disposed : Record
            {
                internal readonly DomainTypes.Disposed item;
                internal Disposed(DomainTypes.Disposed item) : base(2) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public DomainTypes.Disposed Item => this.item;
            }
            public bool IsLost => this._tag == 3;
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static Record NewLost(DomainTypes.Lost item) => new Lost(item);
            /// <summary>
            /// Wraps the Lost record, whose only field is the item.
            /// </summary>
            public sealed class Lost : Record
            {
                internal readonly DomainTypes.Lost item;
                internal Lost(DomainTypes.Lost item) : base(3) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public DomainTypes.Lost Item => this.item;
            }
            /// <summary>
            /// Prints with F#'s "%+A" format, which shows the case name and then the wrapped record
            /// with its fields.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Record, string>>(new PrintfFormat<FSharpFunc<Record, string>, Unit, string, string, Record>("%+A")).Invoke(this);
        }

        /// <summary>A stock item: purchase price, asking price, the item, lent-out flag, second flag and the cards the shop believes.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Inven
        {
            /// <summary>
            /// preprice is a plain double and is always present.
            /// </summary>
            internal readonly double prepriceField;
            /// <summary>
            /// The asking price is optional, and None is null. Display.onDiscount checks IsSome
            /// before it compares margin against zero.
            /// </summary>
            internal readonly FSharpOption<double> customPriceField;
            internal readonly DomainTypes.Item itemField;
            /// <summary>
            /// lentOut and inspected are two independent flags. This record does not tie either one
            /// to the other fields.
            /// </summary>
            internal readonly bool lentOutField;
            internal readonly bool inspectedField;
            /// <summary>
            /// The Display checks pass cardlist to Infoscreen.has and Infoscreen.hasCategory. It is
            /// a separate list from item.cards, so the two may differ.
            /// </summary>
            internal readonly FSharpList<DomainTypes.Card> cardlistField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public double preprice => this.prepriceField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<double> customPrice => this.customPriceField;
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public DomainTypes.Item item => this.itemField;
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public bool lentOut => this.lentOutField;
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public bool inspected => this.inspectedField;
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public FSharpList<DomainTypes.Card> cardlist => this.cardlistField;
            /// <summary>
            /// Stores all six arguments unchanged. Updating the price or a flag means building a
            /// new Inven with the other five copied.
            /// </summary>
            public Inven(double preprice, FSharpOption<double> customPrice, DomainTypes.Item item, bool lentOut, bool inspected, FSharpList<DomainTypes.Card> cardlist)
            {
                this.prepriceField = preprice;
                this.customPriceField = customPrice;
                this.itemField = item;
                this.lentOutField = lentOut;
                this.inspectedField = inspected;
                this.cardlistField = cardlist;
            }
        }

        /// <summary>A shelf's content: the stock item and whether it was forced (sold off the shelf).</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Display
        {
            /// <summary>
            /// inven is required. A shelf slot with nothing on it is modelled outside this record
            /// as an option of Display, which countDisplays unwraps.
            /// </summary>
            internal readonly DomainTypes.Inven invenField;
            /// <summary>
            /// Display.countDisplays leaves out every display whose forced flag is true, so forced
            /// items never count toward museum or popularStore.
            /// </summary>
            internal readonly bool forcedField;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public DomainTypes.Inven inven => this.invenField;
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public bool forced => this.forcedField;
            /// <summary>
            /// Stores both arguments unchanged.
            /// </summary>
            public Display(DomainTypes.Inven inven, bool forced)
            {
                this.invenField = inven;
                this.forcedField = forced;
            }
        }

        /// <summary>A mood or circumstance that changes a haggle.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class Modifier : IEquatable<Modifier>, IStructuralEquatable, IComparable<Modifier>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case numbers 0 to 10, matching the order of the properties and of the ToString
            /// names.
            /// </summary>
            public static class Tags
            {
                public const int AddedCustomerToday = 0;
                public const int AddedCustomerTomorrow = 1;
                public const int DeceivingAsBusy = 2;
                public const int Rain = 3;
                public const int Busy = 4;
                public const int Easy = 5;
                public const int FrightenedReported = 6;
                public const int ConfusedReported = 7;
                public const int AngryReported = 8;
                public const int FrustratedReported = 9;
                public const int DarcyFriend = 10;
            }

            /// <summary>
            /// Only the tag is stored. Equality and hashing use it directly, so the hash of Rain is
            /// 3.
            /// </summary>
            internal readonly int _tag;
            internal Modifier(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static Modifier AddedCustomerToday { get; } = new Modifier(0);
            public bool IsAddedCustomerToday => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static Modifier AddedCustomerTomorrow { get; } = new Modifier(1);
            public bool IsAddedCustomerTomorrow => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static Modifier DeceivingAsBusy { get; } = new Modifier(2);
            public bool IsDeceivingAsBusy => this._tag == 2;
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static Modifier Rain { get; } = new Modifier(3);
            public bool IsRain => this._tag == 3;
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static Modifier Busy { get; } = new Modifier(4);
            public bool IsBusy => this._tag == 4;
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static Modifier Easy { get; } = new Modifier(5);
            public bool IsEasy => this._tag == 5;
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            public static Modifier FrightenedReported { get; } = new Modifier(6);
            public bool IsFrightenedReported => this._tag == 6;
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            public static Modifier ConfusedReported { get; } = new Modifier(7);
            public bool IsConfusedReported => this._tag == 7;
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            public static Modifier AngryReported { get; } = new Modifier(8);
            public bool IsAngryReported => this._tag == 8;
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            public static Modifier FrustratedReported { get; } = new Modifier(9);
            public bool IsFrustratedReported => this._tag == 9;
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            public static Modifier DarcyFriend { get; } = new Modifier(10);
            public bool IsDarcyFriend => this._tag == 10;
            /// <summary>
            /// Returns false for null and otherwise compares tags.
            /// </summary>
            public bool Equals(Modifier obj) => obj != null && this._tag == obj._tag;
            public override bool Equals(object obj) => this.Equals(obj as Modifier);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as Modifier);
            public override int GetHashCode() => this._tag;
            public int GetHashCode(IEqualityComparer comp) => this._tag;
            /// <summary>
            /// Sorting follows tag order from 0 to 10. A null argument gives 1, and the object
            /// overloads throw InvalidCastException for an argument of another type.
            /// </summary>
            public int CompareTo(Modifier obj) => obj == null ? 1 : this._tag.CompareTo(obj._tag);
            public int CompareTo(object obj) => this.CompareTo((Modifier)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((Modifier)obj);
            /// <summary>
            /// Picks the case name by using the tag as an index into the eleven names.
            /// </summary>
            public override string ToString() => new[] { "AddedCustomerToday", "AddedCustomerTomorrow", "DeceivingAsBusy", "Rain", "Busy", "Easy", "FrightenedReported", "ConfusedReported", "AngryReported", "FrustratedReported", "DarcyFriend" }[this._tag];
        }

        /// <summary>The story route a character score counts for.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class CharType : IEquatable<CharType>, IStructuralEquatable, IComparable<CharType>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case numbers 0 to 3, one for each static property below.
            /// </summary>
            public static class Tags
            {
                public const int A = 0;
                public const int B = 1;
                public const int C = 2;
                public const int D = 3;
            }

            /// <summary>
            /// Equality, hashing and ordering follow the tag as in the other plain enumerations.
            /// Tag 0 sorts first.
            /// </summary>
            internal readonly int _tag;
            internal CharType(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static CharType A { get; } = new CharType(0);
            public bool IsA => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static CharType B { get; } = new CharType(1);
            public bool IsB => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static CharType C { get; } = new CharType(2);
            public bool IsC => this._tag == 2;
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static CharType D { get; } = new CharType(3);
            public bool IsD => this._tag == 3;
            /// <summary>
            /// Returns false for null and otherwise compares tags.
            /// </summary>
            public bool Equals(CharType obj) => obj != null && this._tag == obj._tag;
            public override bool Equals(object obj) => this.Equals(obj as CharType);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as CharType);
            public override int GetHashCode() => this._tag;
            public int GetHashCode(IEqualityComparer comp) => this._tag;
            public int CompareTo(CharType obj) => obj == null ? 1 : this._tag.CompareTo(obj._tag);
            public int CompareTo(object obj) => this.CompareTo((CharType)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((CharType)obj);
            /// <summary>
            /// Prints the single-letter case name by tag index.
            /// </summary>
            public override string ToString() => new[] { "A", "B", "C", "D" }[this._tag];
        }

        /// <summary>What a customer puts forward: a price or a card.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class CustomerSuggest
        {
            /// <summary>
            /// Case 0 carries a double and case 1 a Card.
            /// </summary>
            public static class Tags
            {
                public const int Price = 0;
                public const int Card = 1;
            }

            /// <summary>
            /// Only the tag is stored. No Equals override exists, so each NewPrice call makes a
            /// distinct object.
            /// </summary>
            internal readonly int _tag;
            internal CustomerSuggest(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            public bool IsPrice => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static CustomerSuggest NewPrice(double item) => new Price(item);
            /// <summary>
            /// Inside CustomerSuggest the name Card means this nested case class, so the field is
            /// written as DomainTypes.Card to reach the record type.
            /// </summary>
            public sealed class Price : CustomerSuggest
            {
                internal readonly double item;
                internal Price(double item) : base(0) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public double Item => this.item;
            }
            public bool IsCard => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static CustomerSuggest NewCard(DomainTypes.Card item) => new Card(item);
            public sealed class Card : CustomerSuggest
            {
                internal readonly DomainTypes.Card item;
                internal Card(DomainTypes.Card item) : base(1) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public DomainTypes.Card Item => this.item;
            }
            /// <summary>
            /// Prints with F#'s "%+A" format.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CustomerSuggest, string>>(new PrintfFormat<FSharpFunc<CustomerSuggest, string>, Unit, string, string, CustomerSuggest>("%+A")).Invoke(this);
        }

        /// <summary>A customer's decision on the deal.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class CustomerAction
        {
            /// <summary>
            /// GiveUpDeal carries nothing, while AcceptDeal carries a price.
            /// </summary>
            public static class Tags
            {
                public const int GiveUpDeal = 0;
                public const int AcceptDeal = 1;
            }

            internal readonly int _tag;
            internal CustomerAction(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            /// <summary>
            /// GiveUpDeal is one shared instance whose class is internal, so test IsGiveUpDeal
            /// rather than the type.
            /// </summary>
            public bool IsGiveUpDeal => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static CustomerAction GiveUpDeal { get; } = new _GiveUpDeal();
            internal sealed class _GiveUpDeal : CustomerAction { internal _GiveUpDeal() : base(0) { } }
            public bool IsAcceptDeal => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static CustomerAction NewAcceptDeal(double item) => new AcceptDeal(item);
            /// <summary>
            /// Read the accepted price as ((CustomerAction.AcceptDeal)a).Item after checking
            /// IsAcceptDeal.
            /// </summary>
            public sealed class AcceptDeal : CustomerAction
            {
                internal readonly double item;
                internal AcceptDeal(double item) : base(1) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public double Item => this.item;
            }
            /// <summary>
            /// Prints with F#'s "%+A" format.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CustomerAction, string>>(new PrintfFormat<FSharpFunc<CustomerAction, string>, Unit, string, string, CustomerAction>("%+A")).Invoke(this);
        }

        /// <summary>One thing the customer shows the player: a line, a suggestion or a decision.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class CustomerPresentation
        {
            /// <summary>
            /// Three cases, each wrapping one value: a string line, a CustomerSuggest or a
            /// CustomerAction.
            /// </summary>
            public static class Tags
            {
                public const int CustomerLine = 0;
                public const int CustomerSuggest = 1;
                public const int CustomerAction = 2;
            }

            /// <summary>
            /// Only the tag is stored. A new object is made on every factory call.
            /// </summary>
            internal readonly int _tag;
            internal CustomerPresentation(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            public bool IsCustomerLine => this._tag == 0;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static CustomerPresentation NewCustomerLine(string item) => new CustomerLine(item);
            public sealed class CustomerLine : CustomerPresentation
            {
                internal readonly string item;
                internal CustomerLine(string item) : base(0) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public string Item => this.item;
            }
            public bool IsCustomerSuggest => this._tag == 1;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static CustomerPresentation NewCustomerSuggest(DomainTypes.CustomerSuggest item) => new CustomerSuggest(item);
            /// <summary>
            /// The nested classes CustomerSuggest and CustomerAction share their names with the
            /// union types they wrap, so their fields name DomainTypes.CustomerSuggest and
            /// DomainTypes.CustomerAction in full.
            /// </summary>
            public sealed class CustomerSuggest : CustomerPresentation
            {
                internal readonly DomainTypes.CustomerSuggest item;
                internal CustomerSuggest(DomainTypes.CustomerSuggest item) : base(1) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public DomainTypes.CustomerSuggest Item => this.item;
            }
            public bool IsCustomerAction => this._tag == 2;
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static CustomerPresentation NewCustomerAction(DomainTypes.CustomerAction item) => new CustomerAction(item);
            public sealed class CustomerAction : CustomerPresentation
            {
                internal readonly DomainTypes.CustomerAction item;
                internal CustomerAction(DomainTypes.CustomerAction item) : base(2) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public DomainTypes.CustomerAction Item => this.item;
            }
            /// <summary>
            /// Prints with F#'s "%+A" format, so a presentation shows its case and the wrapped
            /// value.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CustomerPresentation, string>>(new PrintfFormat<FSharpFunc<CustomerPresentation, string>, Unit, string, string, CustomerPresentation>("%+A")).Invoke(this);
        }
        // The halves of CurationAction, CurationConditon and LoanStatus that DomainTypes.cs and
        // DomainTypes.LoansAndShop.cs leave out.
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public partial class CurationAction
        {
            /// <summary>
            /// The tag selects the case: 0 is CurationSay and 1 to 3 are the shared data-free
            /// instances below.
            /// </summary>
            internal readonly int _tag;
            internal CurationAction(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            /// <summary>
            /// Tags 1, 2 and 3 are single shared instances. No property here creates a tag-0 value.
            /// </summary>
            public static DomainTypes.CurationAction CurationAcceptItem { get; } = new DomainTypes.CurationAction(1);
            public static DomainTypes.CurationAction CurationDeclineTrade { get; } = new DomainTypes.CurationAction(2);
            public static DomainTypes.CurationAction CurationLeave { get; } = new DomainTypes.CurationAction(3);
            public bool IsCurationSay => this._tag == 0;
            public bool IsCurationAcceptItem => this._tag == 1;
            public bool IsCurationDeclineTrade => this._tag == 2;
            public bool IsCurationLeave => this._tag == 3;
            /// <summary>
            /// The hash comes from the printed text, so actions that print alike hash alike, which
            /// agrees with CompareTo's fallback to that same text. String hashes are not guaranteed
            /// stable across processes, so they should not be stored.
            /// </summary>
            public override int GetHashCode() => this.ToString().GetHashCode();
            public int GetHashCode(IEqualityComparer comp) => this.GetHashCode();
            /// <summary>
            /// Tags are compared first, so CurationAcceptItem (1) against CurationLeave (3) gives
            /// -1. When the tags are equal, the printed forms are compared ordinally, so ToString
            /// runs twice on every such comparison.
            /// </summary>
            public int CompareTo(DomainTypes.CurationAction obj) => obj == null ? 1 : this._tag != obj._tag ? this._tag.CompareTo(obj._tag) : string.CompareOrdinal(this.ToString(), obj.ToString());
            /// <summary>
            /// Both object overloads hard-cast, so an argument of another type throws
            /// InvalidCastException, while null gives 1.
            /// </summary>
            public int CompareTo(object obj) => this.CompareTo((DomainTypes.CurationAction)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((DomainTypes.CurationAction)obj);
            /// <summary>
            /// Prints with F#'s "%+A" format. Hashing and ordering both depend on this text, so
            /// changing it changes them too.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DomainTypes.CurationAction, string>>(new PrintfFormat<FSharpFunc<DomainTypes.CurationAction, string>, Unit, string, string, DomainTypes.CurationAction>("%+A")).Invoke(this);
        }

        public abstract partial class CurationConditon
        {
            /// <summary>
            /// Reports equal only when the tags match and CompareTo returns 0. A null argument, or
            /// an argument of another type through the object overloads, gives false.
            /// </summary>
            public bool Equals(DomainTypes.CurationConditon obj) => obj != null && this.Tag == obj.Tag && this.CompareTo(obj) == 0;
            public override bool Equals(object obj) => this.Equals(obj as DomainTypes.CurationConditon);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as DomainTypes.CurationConditon);
            /// <summary>
            /// The hash is taken from the printed text, so two conditions holding equal string
            /// lists in the same case hash alike.
            /// </summary>
            public override int GetHashCode() => this.ToString().GetHashCode();
            public int GetHashCode(IEqualityComparer comp) => this.GetHashCode();

            /// <summary>
            /// Each case holds an immutable list of strings behind an internal constructor. The
            /// first number of each Field marker (0, 1 or 2) is the case number of ByItem,
            /// ByAndCard and ByOrCard.
            /// </summary>
            [Serializable]
            public class ByItem : DomainTypes.CurationConditon
            {
                internal readonly FSharpList<string> item;
                internal ByItem(FSharpList<string> item) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public FSharpList<string> Item => this.item;
            }

            [Serializable]
            public class ByAndCard : DomainTypes.CurationConditon
            {
                internal readonly FSharpList<string> item;
                internal ByAndCard(FSharpList<string> item) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public FSharpList<string> Item => this.item;
            }

            [Serializable]
            public class ByOrCard : DomainTypes.CurationConditon
            {
                internal readonly FSharpList<string> item;
                internal ByOrCard(FSharpList<string> item) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public FSharpList<string> Item => this.item;
            }
        }

        /// <summary>A loan is Suggested (offered), Indebted since a day, Reimbursed or Aborted (from, to).</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public partial class LoanStatus
        {
            /// <summary>
            /// Case numbers in loan order. They also decide the ordering in CompareTo, where
            /// Suggested &lt; Indebted &lt; Reimbursed &lt; Aborted.
            /// </summary>
            public static class Tags
            {
                public const int Suggested = 0;
                public const int Indebted = 1;
                public const int Reimbursed = 2;
                public const int Aborted = 3;
            }

            /// <summary>
            /// Only the tag is stored here, while the case classes hold the integer payloads.
            /// </summary>
            internal readonly int _tag;
            internal LoanStatus(int tag) { this._tag = tag; }
            public int Tag => this._tag;
            /// <summary>
            /// Suggested is one shared instance. Every call to NewIndebted, NewReimbursed or
            /// NewAborted creates a new object, and Equals treats two of these as equal when their
            /// numbers match.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static DomainTypes.LoanStatus Suggested { get; } = new DomainTypes.LoanStatus(0);
            public bool IsSuggested => this._tag == 0;
            public bool IsIndebted => this._tag == 1;
            public bool IsReimbursed => this._tag == 2;
            public bool IsAborted => this._tag == 3;
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static DomainTypes.LoanStatus NewIndebted(int item) => new Indebted(item);
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static DomainTypes.LoanStatus NewReimbursed(int item1, int item2) => new Reimbursed(item1, item2);
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static DomainTypes.LoanStatus NewAborted(int item1, int item2) => new Aborted(item1, item2);

            /// <summary>
            /// Holds the single day number, which is passed to NewIndebted unchanged.
            /// </summary>
            [Serializable]
            public class Indebted : DomainTypes.LoanStatus
            {
                internal readonly int item;
                internal Indebted(int item) : base(1) { this.item = item; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public int Item => this.item;
            }

            /// <summary>
            /// Holds two day numbers. The debugger shows this case through the ReimbursedCase view.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(ReimbursedCase))]
            public class Reimbursed : DomainTypes.LoanStatus
            {
                internal readonly int item1;
                internal readonly int item2;
                internal Reimbursed(int item1, int item2) : base(2) { this.item1 = item1; this.item2 = item2; }
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public int Item1 => this.item1;
                [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
                public int Item2 => this.item2;
            }

            /// <summary>
            /// Holds the two numbers given to NewAborted, in the order passed.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(AbortedCase))]
            public class Aborted : DomainTypes.LoanStatus
            {
                internal readonly int item1;
                internal readonly int item2;
                internal Aborted(int item1, int item2) : base(3) { this.item1 = item1; this.item2 = item2; }
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public int Item1 => this.item1;
                [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
                public int Item2 => this.item2;
            }

            internal partial class ReimbursedCase
            {
                /// <summary>
                /// Keeps the Reimbursed value that the debugger view wraps.
                /// </summary>
                internal DomainTypes.LoanStatus.Reimbursed _obj;
                public ReimbursedCase(DomainTypes.LoanStatus.Reimbursed obj) { this._obj = obj; }
            }

            /// <summary>
            /// Returns the payload in field order: Indebted(4) gives [4] and Aborted(2, 5) gives
            /// [2, 5]. Suggested, or any case not matched, gives an empty array, so such values
            /// compare and hash on their tag alone.
            /// </summary>
            private int[] items() => this switch
            {
                Indebted i => new[] { i.item },
                Reimbursed r => new[] { r.item1, r.item2 },
                Aborted a => new[] { a.item1, a.item2 },
                _ => new int[0],
            };

            /// <summary>
            /// Orders null below every value, then by tag, then by payload element by element.
            /// </summary>
            public int CompareTo(DomainTypes.LoanStatus obj)
            {
                if (obj == null)
                    return 1;
                // Different cases never look at their payloads, so Indebted(100) still sorts
                // before Reimbursed(1, 2).
                if (this._tag != obj._tag)
                    return this._tag.CompareTo(obj._tag);
                // Equal tags mean the same case and so arrays of the same length, which keeps b[i]
                // in range.
                int[] a = this.items(), b = obj.items();
                // The first differing number decides. Reimbursed(3, 7) against Reimbursed(3, 9)
                // matches at 3, then 7 against 9 gives -1.
                for (int i = 0; i < a.Length; i++)
                    if (a[i] != b[i])
                        return a[i].CompareTo(b[i]);
                // Reached only when the tags and every number match, so Indebted(4) and another
                // Indebted(4) compare as 0.
                return 0;
            }
            /// <summary>
            /// The object overloads hard-cast, so an argument of another type throws
            /// InvalidCastException, while null gives 1.
            /// </summary>
            public int CompareTo(object obj) => this.CompareTo((DomainTypes.LoanStatus)obj);
            public int CompareTo(object obj, IComparer comp) => this.CompareTo((DomainTypes.LoanStatus)obj);
            /// <summary>
            /// Equality is the same as CompareTo returning 0, so it compares values, not object
            /// identity.
            /// </summary>
            public bool Equals(DomainTypes.LoanStatus obj) => obj != null && this.CompareTo(obj) == 0;
            public override bool Equals(object obj) => this.Equals(obj as DomainTypes.LoanStatus);
            public bool Equals(object obj, IEqualityComparer comp) => this.Equals(obj as DomainTypes.LoanStatus);
            /// <summary>
            /// Combines the tag by XOR with the hash of the payload joined by commas. Aborted(2, 5)
            /// therefore hashes as 3 ^ "2,5".GetHashCode(). Equal values produce the same text and
            /// so the same hash.
            /// </summary>
            public override int GetHashCode() => this._tag ^ string.Join(",", this.items()).GetHashCode();
            public int GetHashCode(IEqualityComparer comp) => this.GetHashCode();
            /// <summary>
            /// Prints with F#'s "%+A" format, which shows the case name and its numbers.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DomainTypes.LoanStatus, string>>(new PrintfFormat<FSharpFunc<DomainTypes.LoanStatus, string>, Unit, string, string, DomainTypes.LoanStatus>("%+A")).Invoke(this);
        }

        public sealed partial class Pawnshop
        {

            /// <summary>
            /// Marks the ability as gained: the flag "Ability." + id is set to "true".
            /// </summary>
            public DomainTypes.Pawnshop AddAbility(int id) => GeneralUtils.saveGlobalVar("Ability." + id, "true", this);
        }
    }
}
