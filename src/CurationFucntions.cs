/*
 * Adapts .NET actions into F# functions and records a curation's acceptance of an item.
 */
using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class CurationFucntions
    {
        public static FSharpFunc<T, Unit> FromAction<T>(Action<T> action)
        {
            return FuncConvert.ToFSharpFunc(action);
        }

        public static DomainTypes.Curation curationAcceptItem(DomainTypes.Item item, DomainTypes.Curation curation)
        {
            // The accept action is logged first, and the result takes its id, presentations,
            // offers and condition from that logged copy.
            DomainTypes.Curation curationPres = addCurationPresentation(DomainTypes.CurationAction.CurationAcceptItem, curation);
            // Only a Suggesting curation moves to Haggling; any other status is kept as it was.
            return new DomainTypes.Curation(curationPres.id, FSharpOption<DomainTypes.Item>.Some(item),
                curation.status.Equals(DomainTypes.CurationStatus.Suggesting) ? DomainTypes.CurationStatus.Haggling : curation.status,
                curationPres.presentations, curationPres.offers, curationPres.condition);
        }
    }
}
