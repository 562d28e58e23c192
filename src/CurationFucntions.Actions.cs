/*
 * Builds curation actions and records each on a curation, always returning a new Curation value
 * instead of changing the one passed in. Every helper below wraps one action case and sends it
 * through addCurationPresentation. Each action therefore lands at the tail of both the
 * presentation queue and the offers list, so the two lists grow in step and in the order the
 * helpers were called.
 */
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class CurationFucntions
    {
        /// <summary>
        /// Appends the action to the queue that presentCurationAction shows from its head, and to
        /// the actions so far, which numItemDeclined and numPriceDeclined count.
        /// </summary>
        public static DomainTypes.Curation addCurationPresentation(DomainTypes.CurationAction action, DomainTypes.Curation curation)
        {
            // A one-item list lets ListModule.Append put the action at the tail, keeping the order
            // in which actions were made.
            FSharpList<DomainTypes.CurationAction> one = FSharpList<DomainTypes.CurationAction>.Cons(action, FSharpList<DomainTypes.CurationAction>.Empty);
            // id, item, status and condition carry over unchanged. For example, offers
            // [CurationSuggestPrice 50] plus a CurationDeclinePrice 40 becomes
            // [CurationSuggestPrice 50; CurationDeclinePrice 40].
            return new DomainTypes.Curation(curation.id, curation.item, curation.status, ListModule.Append(curation.presentations, one), ListModule.Append(curation.offers, one), curation.condition);
        }

        public static DomainTypes.Curation curationSay(string line, DomainTypes.Curation curation) => addCurationPresentation(new DomainTypes.CurationAction.CurationSay(line), curation);

        public static DomainTypes.Curation curationDeclineItem(DomainTypes.Curation curation) => addCurationPresentation(DomainTypes.CurationAction.CurationDeclineTrade, curation);

        public static DomainTypes.Curation curationLeave(DomainTypes.Curation curation) => addCurationPresentation(DomainTypes.CurationAction.CurationLeave, curation);

        public static DomainTypes.Curation curationDeclinePrice(double price, DomainTypes.Curation curation) => addCurationPresentation(new DomainTypes.CurationAction.CurationDeclinePrice(price), curation);

        public static DomainTypes.Curation curationAcceptPrice(double price, DomainTypes.Curation curation) => addCurationPresentation(new DomainTypes.CurationAction.CurationAcceptPrice(price), curation);

        public static DomainTypes.Curation curationSuggestPrice(double price, DomainTypes.Curation curation) => addCurationPresentation(new DomainTypes.CurationAction.CurationSuggestPrice(price), curation);
    }
}
