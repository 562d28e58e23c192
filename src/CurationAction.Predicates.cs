/*
 * Wraps two curation-action tests as F# function objects: the price test defers to isPriceDecline,
 * while the item test matches the CurationDeclineTrade case directly without calling a helper.
 */
namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class CurationAction
    {
        internal sealed partial class PriceDeclinedPredicate
        {
            public override bool Invoke(DomainTypes.CurationAction curationAction) => isPriceDecline(curationAction);
        }

        /// <summary>An item decline is the CurationDeclineTrade case that curationDeclineItem adds.</summary>
        internal sealed partial class ItemDeclinedPredicate
        {
            public override bool Invoke(DomainTypes.CurationAction curationAction) => curationAction.IsCurationDeclineTrade;
        }
    }
}
