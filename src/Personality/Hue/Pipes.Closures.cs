/*
 * Wraps each hue rule as a standalone F# function from a haggle to an optional haggle, so it can
 * be stored and invoked like any other closure. Each step class holds no state of its own. Its
 * Invoke hands the haggle to the second element of the matching rule tuple and returns that answer
 * unchanged, None included, so a step passes exactly when its rule passes.
 */
using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality.Hue
{
    public static partial class Pipes
    {
        // The closures the startup holder pairs with the hue names; each runs the rule of the
        // same name above.

        [Serializable]
        internal sealed class CustomerDeclineTwiceStep : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// The rule tuple is read on every call rather than captured when the step is built, so
            /// the step runs whatever the tuple's Item2 holds at call time.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueCustomerDeclineTwice.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class CustomerNaggingSeveralStep : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueCustomerNaggingSeveral.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class PlayerInitialSuggestStep : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// Only the tuple's function part is used here; its name element plays no role in the
            /// step.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => huePlayerInitialSuggest.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class PlayerHasFewCardsStep : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => huePlayerHasFewCards.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class PlayerAboutToLeaveStep : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => huePlayerAboutToLeave.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class OnFirstFakeStep : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// As with the other steps, a None answer is returned as is, so the caller moves on to
            /// the next step.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueOnFirstFake.Item2.Invoke(h);
        }

        [Serializable]
        internal sealed class OnChangedSignStep : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h) => hueOnChangedSign.Item2.Invoke(h);
        }
    }
}
