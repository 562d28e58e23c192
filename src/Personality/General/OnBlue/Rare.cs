/*
 * Handles rarity cards the same way the popularity pipe handles its cards, as one entry in a list
 * of card pipes. f accepts only cards in the "rare" category with a tier of zero or below and asks
 * Infoscreen.isTrueCard whether the card is true for the haggle. It then applies one of four
 * cardSuggested reactions, chosen by that outcome and by whether the id is "blue_scarce" or
 * "blue_common". The reacted haggle goes through Pipe.removeCardPipe with this pipe's id and is
 * returned in Some. The pipe property exposes an (id, function) tuple that a static constructor
 * builds once.
 */
using System;
using Microsoft.FSharp.Core;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.OnBlue
{
    public static partial class Rare
    {
        /// <summary>The pipe's id, the same one f removes the pipe by.</summary>
        public static string id => "Rare";

        /// <summary>
        /// Here exactly one id maps to each side: "blue_scarce" is favourable and "blue_common" is
        /// unfavourable. For example, a tier-0 "blue_common" card that isTrueCard reports false
        /// goes through customerDeclineRarity; if reported true, it goes through
        /// customerAcceptRarityIrritated.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> f(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            // Only cards whose category is exactly "rare" and whose tier is zero or below are handled.
            // Anything else returns null, which F# reads as None, so other pipes can still take
            // the card.
            if ((!string.Equals(card.category, "rare") || (card.tier > 0)))
            {
                return null;
            }

            // This is a literal rather than a read of the id property, so it must be kept equal to
            // id. Otherwise the removal below would use a different id from the one in the pipe
            // tuple.
            string id = "Rare";
            DomainTypes.Haggle updated;
            // Truth is checked against the card's id on the current haggle. The outcome picks the
            // reaction pair: glad or irritated when true, greedy or declining when false.
            if (Infoscreen.isTrueCard(h, card.id))
            {
                DomainTypes.Haggle trueResult;
                string cardKind = card.id;
                if (string.Equals(cardKind, "blue_scarce"))
                {
                    DomainTypes.Haggle current = h;
                    // cardSuggested returns a function of the haggle; applying it to the current
                    // haggle gives the reacted one.
                    trueResult = cardSuggested.customerAcceptRarityGlad(card).Invoke(current);
                }
                else
                {
                    // Any id other than "blue_scarce" or "blue_common" throws a CoreException
                    // rather than falling through. New rarity kinds must be added to both
                    // branches.
                    if (!(string.Equals(cardKind, "blue_common")))
                    {
                        throw new CoreException("예상하지 못한 1티어 인기 카드가 있습니다");
                    }
                    DomainTypes.Haggle current = h;
                    trueResult = cardSuggested.customerAcceptRarityIrritated(card).Invoke(current);
                }
                updated = trueResult;
            }
            else
            {
                DomainTypes.Haggle falseResult;
                string cardKind = card.id;
                // These are the same id tests as in the true branch, so an unknown id throws
                // whichever way the truth check went.
                if (string.Equals(cardKind, "blue_scarce"))
                {
                    DomainTypes.Haggle current = h;
                    falseResult = cardSuggested.customerAcceptRarityGreedy(card).Invoke(current);
                }
                else
                {
                    if (!(string.Equals(cardKind, "blue_common")))
                    {
                        throw new CoreException("예상하지 못한 1티어 인기 카드가 있습니다");
                    }
                    DomainTypes.Haggle current = h;
                    // A false common card is declined; this is the only reaction in this pipe that
                    // is not an acceptance.
                    falseResult = cardSuggested.customerDeclineRarity(card).Invoke(current);
                }
                updated = falseResult;
            }

            // This line is reached only after a reaction was applied, and the removal uses the
            // literal id set above.
            DomainTypes.Haggle result = Pipe.removeCardPipe(id, updated);

            return FSharpOption<DomainTypes.Haggle>.Some(result);
        }

        /// <summary>
        /// Returns the single tuple built by the static constructor below, so every read yields the
        /// same instance.
        /// </summary>
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe
        {
            get
            {
                return global::StartupCode.NoUmbrellasAllowed.Personality.General.OnBlue.Rare.pipeValue;
            }
        }

        /// <summary>
        /// Adapts f to an F# two-argument function value that can be called with both arguments at
        /// once or with one at a time.
        /// </summary>
        [Serializable]
        internal sealed class PipeClosure : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            internal PipeClosure()
            {
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card card, DomainTypes.Haggle h)
            {
                return Rare.f(card, h);
            }
        }
    }
}
namespace StartupCode.NoUmbrellasAllowed.Personality.General.OnBlue
{
    /// <summary>
    /// Holds the pipe tuple, which is created the first time this class is used.
    /// </summary>
    static class Rare
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<string, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>>> pipeValue;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int initCounter;
        static Rare()
        {
            // Pairs the id property with a new PipeClosure that forwards every call to f.
            global::System.Tuple<string, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>>> pipeTuple = new global::System.Tuple<string, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>>>(global::VelmeRix.NoUmbrellasAllowed.Personality.General.OnBlue.Rare.id, new global::VelmeRix.NoUmbrellasAllowed.Personality.General.OnBlue.Rare.PipeClosure());
            pipeValue = pipeTuple;
        }
    }
}
