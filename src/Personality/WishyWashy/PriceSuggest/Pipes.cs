/*
 * Builds the ordered list of named price-suggestion steps for a pawnshop, each a name paired with
 * a curried function from a double and a haggle to an optional haggle.
 */
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;

namespace VelmeRix.NoUmbrellasAllowed.Personality.WishyWashy.PriceSuggest
{
    public static class Pipes
    {
        public static FSharpList<Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>> pipes(DomainTypes.Pawnshop p)
        {
            // ToList runs the local iterator right away, so the list keeps the yield order below
            // and the global is read once per call.
            return SeqModule.ToList(CreatePipes());
            System.Collections.Generic.IEnumerable<Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>> CreatePipes()
            {
                yield return RepeatedSuggests.pipe;
                // A value of 1 picks the flower variant; any other value picks the standard
                // initial step.
                if (GeneralUtils.getIntGlobalVar("Flower.type", p) == 1)
                    yield return InitialSuggest.flowerPipe;
                else
                    yield return InitialSuggest.pipe;
                yield return OnHesitate.pipe(p);
                yield return PlayerCurtail.pipe;
                yield return PlayerInsists.pipe(p);
                yield return CompromisedSuggest.pipe;
                yield return CounterSuggest.pipe;
                yield return PlayerResuggest.pipe;
                yield break;
            }
        }
    }
}
