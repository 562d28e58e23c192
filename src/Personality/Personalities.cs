using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed.Personality
{
    public static partial class Personalities
    {
        /// <summary>
        /// Assigned once in the static constructor, so it is ready before any member of
        /// Personalities is first used.
        /// </summary>
        public static readonly Tubing<DomainTypes.Card, DomainTypes.Haggle> pipeHead;

        /// <summary>
        /// Holds every Personality enum value, sorted by underlying value as Enum.GetValues returns
        /// them.
        /// </summary>
        internal static readonly Array personalities = Enum.GetValues(typeof(DomainTypes.Personality));

        static Personalities()
        {
            // The blue, red and green suggestion stages go in as a list in that order, with a
            // Stopper passed separately through Pipe.initStopper.
            pipeHead = Pipe.setPipes(ListModule.OfSeq(new Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>[]
            {
                Fixie.CardSuggested.OnBlue.pipe,
                Fixie.CardSuggested.OnRed.pipe,
                Fixie.CardSuggested.OnGreen.pipe,
            }), Pipe.initStopper<DomainTypes.Card, DomainTypes.Haggle>(new Stopper()));
        }
    }
}
