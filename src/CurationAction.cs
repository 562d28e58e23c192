/*
 * Counts curation actions by kind. isPriceDecline tests one action's union case tag.
 * numPriceDeclined and numItemDeclined each filter a list through a nested predicate function
 * object and count what remains.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class CurationAction
    {
        public static bool isPriceDecline(DomainTypes.CurationAction curationAction)
        {
            // Only tag 4 returns true; every other tag falls through to false.
            if (curationAction.Tag == 4)
            {
                return true;
            }
            return false;
        }

        public static int numPriceDeclined(FSharpList<DomainTypes.CurationAction> curationPresentation)
        {
            // Filter builds a new list of the matches before Length counts it, so an empty list
            // gives 0 and the result can never exceed the input's length.
            return ListModule.Length<DomainTypes.CurationAction>(ListModule.Filter<DomainTypes.CurationAction>(new CurationAction.PriceDeclinedPredicate(), curationPresentation));
        }

        public static int numItemDeclined(FSharpList<DomainTypes.CurationAction> curationPresentation)
        {
            return ListModule.Length<DomainTypes.CurationAction>(ListModule.Filter<DomainTypes.CurationAction>(new CurationAction.ItemDeclinedPredicate(), curationPresentation));
        }

        [System.Serializable]
        internal sealed partial class PriceDeclinedPredicate : FSharpFunc<DomainTypes.CurationAction, bool>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal PriceDeclinedPredicate()
            {
            }
        }

        [System.Serializable]
        internal sealed partial class ItemDeclinedPredicate : FSharpFunc<DomainTypes.CurationAction, bool>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal ItemDeclinedPredicate()
            {
            }
        }
    }
}
