/*
 * Adapts the card stopper to the two-argument F# closure shape that Pipe.initStopper and
 * setCardStopper accept for a card tubing.
 */
using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality
{
    public static partial class Personalities
    {
        /// <summary>The card stopper as an F# function: General.CardSuggested.Stopper.stopper.</summary>
        [Serializable]
        internal sealed class Stopper : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// Overriding the two-argument Invoke lets FSharpFunc.InvokeFast in Pipe.run call it
            /// directly with card and haggle, without a partial application.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Card card, DomainTypes.Haggle haggle) => General.CardSuggested.Stopper.stopper(card, haggle);
        }
    }
}
