using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.CurationDeclaratives
{
    /// <summary>
    /// Success hooks of curation requests, keyed by the request's id (the same pattern as
    /// DeclarativeLookup.PawnshopDeclaratives). No request has one yet, so every sale stands as is.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class CurationDeclarativeList
    {
        public static readonly FSharpMap<string, FSharpFunc<DomainTypes.Curation, FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Pawnshop>>> onCurationSuccessList = MapModule.Empty<string, FSharpFunc<DomainTypes.Curation, FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Pawnshop>>>();
    }
}
