using System;
using Microsoft.FSharp.Collections;

namespace StartupCode.NoUmbrellasAllowed
{
    /// <summary>
    /// Startup holder for GenerativeInfoscreen.mistaken: each condition card a customer may
    /// mistake for the next better condition.
    /// </summary>
    internal static class GenerativeInfoscreen
    {
        internal static readonly FSharpMap<string, FSharpList<string>> mistaken = MapModule.OfArray(new[]
        {
            Tuple.Create("blue_slightdmg", ListModule.OfArray(new[] { "blue_perfect" })),
            Tuple.Create("blue_fairlydmg", ListModule.OfArray(new[] { "blue_slightdmg" })),
            Tuple.Create("blue_novalue", ListModule.OfArray(new[] { "blue_fairlydmg" })),
        });
    }
}
