using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality.Hue
{
    public static partial class Pipes
    {
        // The closures the startup holder pairs with the hue names; each runs the rule of the
        // same name above.

        [Serializable]
        internal sealed class aiz : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueCustomerDeclineTwice.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class aja : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueCustomerNaggingSeveral.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class ajb : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => huePlayerInitialSuggest.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class ajc : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => huePlayerHasFewCards.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class ajd : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => huePlayerAboutToLeave.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class ajf : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueOnFirstFake.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class ajg : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueOnChangedSign.Item2.Invoke(h);
        }
    }
}
