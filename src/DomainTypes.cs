/*
 * Defines two tagged-union types whose cases are told apart by a small integer tag, with equality,
 * ordering and debugger display. CurationAction values are compared by checking the case tag first
 * and then the one payload that case carries: a string for cases 0 and 6, and a double for cases
 * 4, 5 and 7. CurationConditon cases are built through the static New… factories and ordered first
 * by tag, then by their string lists. Each CurationAction payload case hides its raw field from
 * the debugger and exposes it through a matching DebugView proxy with an Item property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class DomainTypes
    {
        public partial class CurationAction : IEquatable<CurationAction>, IStructuralEquatable, IComparable<CurationAction>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Structural equality used through IStructuralEquatable. The comp argument is ignored.
            /// Doubles are compared with ==, so two instances both holding NaN are unequal here,
            /// although they are equal under Equals(CurationAction).
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                // A null or a value of another type fails the as-cast, and the method returns
                // false rather than throwing.
                DomainTypes.CurationAction other = obj as DomainTypes.CurationAction;
                if (other == null)
                    return false;
                // Tags must match before any cast. Each case below casts both sides to the same
                // case class, which is only valid once the tags agree.
                if (this._tag != other._tag)
                    return false;
                switch (this.Tag)
                {
                    // Tag 0 holds a string. string.Equals treats two nulls as equal and compares
                    // ordinally.
                    case 0:
                        return string.Equals(((DomainTypes.CurationAction.CurationSay)this).item, ((DomainTypes.CurationAction.CurationSay)other).item);
                    case 4:
                        return ((DomainTypes.CurationAction.CurationDeclinePrice)this).item == ((DomainTypes.CurationAction.CurationDeclinePrice)other).item;
                    case 5:
                        return ((DomainTypes.CurationAction.CurationAcceptPrice)this).item == ((DomainTypes.CurationAction.CurationAcceptPrice)other).item;
                    case 6:
                        return string.Equals(((DomainTypes.CurationAction.CurationChunk)this).item, ((DomainTypes.CurationAction.CurationChunk)other).item);
                    case 7:
                        return ((DomainTypes.CurationAction.CurationSuggestPrice)this).item == ((DomainTypes.CurationAction.CurationSuggestPrice)other).item;
                    // Any tag not listed (for example 1, 2 or 3) has no payload compared here, so
                    // matching tags alone mean equality.
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Typed equality used by IEquatable and by the Equals(object) override. It follows the
            /// same tag-then-payload order as the comparer overload, but compares doubles with
            /// double.Equals.
            /// </summary>
            public bool Equals(DomainTypes.CurationAction obj)
            {
                if (obj == null)
                    return false;
                // Differing tags mean different cases, so false is returned before any cast could
                // fail.
                if (this._tag != obj._tag)
                    return false;
                switch (this.Tag)
                {
                    case 0:
                        return string.Equals(((DomainTypes.CurationAction.CurationSay)this).item, ((DomainTypes.CurationAction.CurationSay)obj).item);
                    case 4:
                        // double.Equals returns true for NaN against NaN, whereas == returns
                        // false. For example, CurationDeclinePrice(NaN) equals itself here but not
                        // in the IEqualityComparer overload.
                        return ((DomainTypes.CurationAction.CurationDeclinePrice)this).item.Equals(((DomainTypes.CurationAction.CurationDeclinePrice)obj).item);
                    case 5:
                        return ((DomainTypes.CurationAction.CurationAcceptPrice)this).item.Equals(((DomainTypes.CurationAction.CurationAcceptPrice)obj).item);
                    case 6:
                        return string.Equals(((DomainTypes.CurationAction.CurationChunk)this).item, ((DomainTypes.CurationAction.CurationChunk)obj).item);
                    case 7:
                        return ((DomainTypes.CurationAction.CurationSuggestPrice)this).item.Equals(((DomainTypes.CurationAction.CurationSuggestPrice)obj).item);
                    // Cases without a payload are equal whenever their tags match.
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Sealed, so derived case classes cannot change equality. It forwards to the typed
            /// overload after a safe cast, and returns false for null or for a foreign type.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                DomainTypes.CurationAction action = obj as DomainTypes.CurationAction;
                if (action == null)
                    return false;
                return this.Equals(action);
            }

            /// <summary>
            /// Case with tag 0, carrying a single string. Its constructor is internal, so code
            /// outside the assembly cannot call new on it.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(CurationSayDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class CurationSay : DomainTypes.CurationAction
            {
                /// <summary>
                /// The raw field is hidden in the debugger. CurationSayDebugView shows it as Item
                /// instead.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item;

                /// <summary>
                /// Passes tag 0 to the base constructor. The tag-based Equals above relies on this
                /// value matching the cast to CurationSay.
                /// </summary>
                [DebuggerNonUserCode]
                internal CurationSay(string item) : base(0)
                {
                    this.item = item;
                }

                /// <summary>
                /// Marks Item as field 0 of union case 0 for FSharp.Core reflection and printing.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode]
                public string Item
                {
                    [DebuggerNonUserCode]
                    get { return this.item; }
                }
            }

            /// <summary>
            /// Case with tag 4, carrying a double. In Equals, tag 4 is cast to this class, so the
            /// base(4) call and that case label must stay in step.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(CurationDeclinePriceDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class CurationDeclinePrice : DomainTypes.CurationAction
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly double item;

                [DebuggerNonUserCode]
                internal CurationDeclinePrice(double item) : base(4)
                {
                    this.item = item;
                }

                /// <summary>
                /// Field 0 of union case 4, which reflection uses to read the double payload.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
                [DebuggerNonUserCode]
                public double Item
                {
                    [DebuggerNonUserCode]
                    get { return this.item; }
                }
            }

            /// <summary>
            /// Case with tag 5, carrying a double. It is compared exactly like tag 4, with == in
            /// one overload and double.Equals in the other.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(CurationAcceptPriceDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class CurationAcceptPrice : DomainTypes.CurationAction
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly double item;

                [DebuggerNonUserCode]
                internal CurationAcceptPrice(double item) : base(5)
                {
                    this.item = item;
                }

                [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
                [DebuggerNonUserCode]
                public double Item
                {
                    [DebuggerNonUserCode]
                    get { return this.item; }
                }
            }

            /// <summary>
            /// Case with tag 6, carrying a string. Like tag 0, it is compared with string.Equals.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(CurationChunkDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class CurationChunk : DomainTypes.CurationAction
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item;

                [DebuggerNonUserCode]
                internal CurationChunk(string item) : base(6)
                {
                    this.item = item;
                }

                [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
                [DebuggerNonUserCode]
                public string Item
                {
                    [DebuggerNonUserCode]
                    get { return this.item; }
                }
            }

            /// <summary>
            /// Case with tag 7, carrying a double. It is the last case with a payload that the
            /// Equals switches handle.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(CurationSuggestPriceDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class CurationSuggestPrice : DomainTypes.CurationAction
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly double item;

                [DebuggerNonUserCode]
                internal CurationSuggestPrice(double item) : base(7)
                {
                    this.item = item;
                }

                [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
                [DebuggerNonUserCode]
                public double Item
                {
                    [DebuggerNonUserCode]
                    get { return this.item; }
                }
            }

            /// <summary>
            /// Debugger proxy named in CurationSay's DebuggerTypeProxy attribute. The debugger
            /// builds it from the instance and shows its Item in place of the hidden field.
            /// </summary>
            [SpecialName]
            internal class CurationSayDebugView
            {
                /// <summary>
                /// Holds the inspected instance. Reads go straight through to its internal item
                /// field.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal DomainTypes.CurationAction.CurationSay _obj;

                [DebuggerNonUserCode]
                public CurationSayDebugView(DomainTypes.CurationAction.CurationSay obj)
                {
                    this._obj = obj;
                }
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode]
                public string Item
                {
                    [DebuggerNonUserCode]
                    get { return this._obj.item; }
                }
            }

            /// <summary>
            /// Proxy for tag 4 that exposes the double payload as Item.
            /// </summary>
            [SpecialName]
            internal class CurationDeclinePriceDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal DomainTypes.CurationAction.CurationDeclinePrice _obj;

                [DebuggerNonUserCode]
                public CurationDeclinePriceDebugView(DomainTypes.CurationAction.CurationDeclinePrice obj)
                {
                    this._obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
                [DebuggerNonUserCode]
                public double Item
                {
                    [DebuggerNonUserCode]
                    get { return this._obj.item; }
                }
            }

            /// <summary>
            /// Proxy for tag 5 that exposes the double payload as Item.
            /// </summary>
            [SpecialName]
            internal class CurationAcceptPriceDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal DomainTypes.CurationAction.CurationAcceptPrice _obj;

                [DebuggerNonUserCode]
                public CurationAcceptPriceDebugView(DomainTypes.CurationAction.CurationAcceptPrice obj)
                {
                    this._obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
                [DebuggerNonUserCode]
                public double Item
                {
                    [DebuggerNonUserCode]
                    get { return this._obj.item; }
                }
            }

            /// <summary>
            /// Proxy for tag 6 that exposes the string payload as Item.
            /// </summary>
            [SpecialName]
            internal class CurationChunkDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal DomainTypes.CurationAction.CurationChunk _obj;

                [DebuggerNonUserCode]
                public CurationChunkDebugView(DomainTypes.CurationAction.CurationChunk obj)
                {
                    this._obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
                [DebuggerNonUserCode]
                public string Item
                {
                    [DebuggerNonUserCode]
                    get { return this._obj.item; }
                }
            }

            /// <summary>
            /// Proxy for tag 7 that exposes the double payload as Item.
            /// </summary>
            [SpecialName]
            internal class CurationSuggestPriceDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal DomainTypes.CurationAction.CurationSuggestPrice _obj;

                [DebuggerNonUserCode]
                public CurationSuggestPriceDebugView(DomainTypes.CurationAction.CurationSuggestPrice obj)
                {
                    this._obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
                [DebuggerNonUserCode]
                public double Item
                {
                    [DebuggerNonUserCode]
                    get { return this._obj.item; }
                }
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract partial class CurationConditon : IEquatable<CurationConditon>, IStructuralEquatable, IComparable<CurationConditon>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Factory for case 0. The list argument is stored as given.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static DomainTypes.CurationConditon NewByItem(FSharpList<string> item)
            {
                return new DomainTypes.CurationConditon.ByItem(item);
            }

            /// <summary>
            /// Type test on the runtime case class. It agrees with Tag == 0 only because ByItem is
            /// the default branch of Tag.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsByItem
            {
                [DebuggerNonUserCode]
                get { return this is DomainTypes.CurationConditon.ByItem; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static DomainTypes.CurationConditon NewByAndCard(FSharpList<string> item)
            {
                return new DomainTypes.CurationConditon.ByAndCard(item);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsByAndCard
            {
                [DebuggerNonUserCode]
                get { return this is DomainTypes.CurationConditon.ByAndCard; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static DomainTypes.CurationConditon NewByOrCard(FSharpList<string> item)
            {
                return new DomainTypes.CurationConditon.ByOrCard(item);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsByOrCard
            {
                [DebuggerNonUserCode]
                get { return this is DomainTypes.CurationConditon.ByOrCard; }
            }

            /// <summary>
            /// Derived from the runtime class rather than stored. ByOrCard gives 2, ByAndCard gives
            /// 1, and any other subclass falls to 0.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    switch (this)
                    {
                        case DomainTypes.CurationConditon.ByOrCard _:
                            return 2;
                        case DomainTypes.CurationConditon.ByAndCard _:
                            return 1;
                        // ByItem reaches this default branch, so any further case class would also
                        // report 0 unless a branch is added.
                        default:
                            return 0;
                    }
                }
            }

            /// <summary>
            /// The internal constructor keeps subclasses inside the assembly. Callers outside it go
            /// through the New… factories.
            /// </summary>
            [DebuggerNonUserCode]
            internal CurationConditon()
            {
            }

            /// <summary>
            /// Backs the DebuggerDisplay attribute on the class. It uses its own format string,
            /// separate from the one in ToString.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DomainTypes.CurationConditon, string>>(new PrintfFormat<FSharpFunc<DomainTypes.CurationConditon, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Uses FSharp.Core structured "%+A" printing, which shows the case name and its list
            /// contents.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DomainTypes.CurationConditon, string>>(new PrintfFormat<FSharpFunc<DomainTypes.CurationConditon, string>, Unit, string, string, DomainTypes.CurationConditon>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag first, then by list contents within a case. For example, ByItem (tag
            /// 0) against ByOrCard (tag 2) returns 0 − 2 = −2, so ByItem sorts first without its
            /// list being looked at.
            /// </summary>
            public int CompareTo(DomainTypes.CurationConditon obj)
            {
                // A non-null value sorts after null.
                if (obj == null)
                    return 1;
                int thisTag = this.Tag;
                int otherTag = obj.Tag;
                // Tags lie between 0 and 2, so the subtraction cannot overflow, and its sign gives
                // the order.
                if (thisTag != otherTag)
                    return thisTag - otherTag;
                // Lists are compared with FSharp.Core's generic comparer, which orders element by
                // element.
                IComparer comparer = LanguagePrimitives.GenericComparer;
                switch (this)
                {
                    case DomainTypes.CurationConditon.ByAndCard byAndCard:
                        return byAndCard.item.CompareTo(((DomainTypes.CurationConditon.ByAndCard)obj).item, comparer);
                    case DomainTypes.CurationConditon.ByOrCard byOrCard:
                        return byOrCard.item.CompareTo(((DomainTypes.CurationConditon.ByOrCard)obj).item, comparer);
                    default:
                        return ((DomainTypes.CurationConditon.ByItem)this).item.CompareTo(((DomainTypes.CurationConditon.ByItem)obj).item, comparer);
                }
            }

            /// <summary>
            /// The explicit cast throws InvalidCastException for a non-CurationConditon argument. A
            /// null argument casts to null and yields 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((DomainTypes.CurationConditon)obj);
            }

            /// <summary>
            /// Same order as CompareTo(CurationConditon), but the caller's comparer is passed down
            /// to the list comparison instead of the generic one.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                // The hard cast throws for a foreign type, while null passes through to the
                // following check.
                DomainTypes.CurationConditon other = (DomainTypes.CurationConditon)obj;
                if (other == null)
                    return 1;
                int thisTag = this.Tag;
                int otherTag = other.Tag;
                if (thisTag != otherTag)
                    return thisTag - otherTag;
                // Tags are equal at this point, so casting other to this case's class cannot fail.
                switch (this)
                {
                    case DomainTypes.CurationConditon.ByAndCard byAndCard:
                        return byAndCard.item.CompareTo(((DomainTypes.CurationConditon.ByAndCard)other).item, comp);
                    case DomainTypes.CurationConditon.ByOrCard byOrCard:
                        return byOrCard.item.CompareTo(((DomainTypes.CurationConditon.ByOrCard)other).item, comp);
                    default:
                        return ((DomainTypes.CurationConditon.ByItem)this).item.CompareTo(((DomainTypes.CurationConditon.ByItem)other).item, comp);
                }
            }
        }
    }
}
