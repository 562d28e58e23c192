/*
 * An F# function object whose Invoke passes the haggle straight to dh and returns dh's result,
 * adding no logic of its own.
 */
using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
    public static partial class D062BrandHue
    {
        /// <summary>The decline-deal hook customize installs: dh.</summary>
        [Serializable]
        internal sealed class DeclineDealHook : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => dh(h);
        }
    }
}
