/*
 * Handles popularity cards during a haggle, as one entry in a list of card pipes. f accepts only
 * cards in the "popularity" category with a tier of zero or below. It asks Infoscreen.isTrueCard
 * whether the card is true for the current haggle, then uses that outcome and the card id to
 * choose one of four cardSuggested reactions. The reacted haggle goes through Pipe.removeCardPipe
 * with this pipe's id and is returned wrapped in Some. The pipe property exposes an (id, function)
 * tuple that a static constructor builds once, and its closure forwards every call to f.
 */
using System;
using Microsoft.FSharp.Core;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.OnBlue
{
    public static partial class Pop
    {
        /// <summary>The pipe's id, the same one f removes the pipe by.</summary>
        public static string id => "Pop";

        /// <summary>
        /// An accepted card either returns Some or throws. For example, a tier-0 "blue_pop" card
        /// that isTrueCard reports true goes through customerAcceptPopularityGlad. The same card
        /// reported false goes through customerAcceptPopularityGreedy instead.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> f(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            // Only cards whose category is exactly "popularity" and whose tier is zero or below are
            // handled. Other cards get null (None), which leaves them to other pipes.
            if ((!string.Equals(card.category, "popularity") || (card.tier > 0)))
            {
                return null;
            }

            // The id is read from the id property rather than written as a literal, so the removal
            // below stays in step with the tuple that pipe exposes.
            string id = Personality.General.OnBlue.Pop.id;
            DomainTypes.Haggle updated;
            // The truth check picks the pair of reactions: glad or irritated when true, greedy or
            // declining when false.
            if (Infoscreen.isTrueCard(h, card.id))
            {
                DomainTypes.Haggle trueResult;
                string cardKind = card.id;
                // "blue_minor" and "blue_pop" share the favourable reaction. Both branches of the
                // truth check repeat these id tests, so a new popularity id has to be added in
                // both places.
                if (string.Equals(cardKind, "blue_minor") || string.Equals(cardKind, "blue_pop"))
                {
                    DomainTypes.Haggle current = h;
                    // Each cardSuggested call takes the card and returns a function, which is then
                    // applied to the current haggle to produce the updated one.
                    trueResult = cardSuggested.customerAcceptPopularityGlad(card).Invoke(current);
                }
                else
                {
                    // Both "blue_unpop" and "blue_reput_hurt" go to the unfavourable side. Any
                    // other id throws a CoreException, so an unknown popularity kind stops the
                    // haggle instead of being ignored.
                    if ((!(string.Equals(cardKind, "blue_unpop")) && !(string.Equals(cardKind, "blue_reput_hurt"))))
                    {
                        throw new CoreException("예상하지 못한 1티어 인기 카드가 있습니다");
                    }
                    DomainTypes.Haggle current = h;
                    trueResult = cardSuggested.customerAcceptPopularityIrritated(card).Invoke(current);
                }
                updated = trueResult;
            }
            else
            {
                DomainTypes.Haggle falseResult;
                string cardKind = card.id;
                if (string.Equals(cardKind, "blue_minor") || string.Equals(cardKind, "blue_pop"))
                {
                    DomainTypes.Haggle current = h;
                    falseResult = cardSuggested.customerAcceptPopularityGreedy(card).Invoke(current);
                }
                else
                {
                    // This is the same id test as in the true branch, so an unknown id throws
                    // before any reaction runs, whichever way the truth check went.
                    if ((!(string.Equals(cardKind, "blue_unpop")) && !(string.Equals(cardKind, "blue_reput_hurt"))))
                    {
                        throw new CoreException("예상하지 못한 1티어 인기 카드가 있습니다");
                    }
                    DomainTypes.Haggle current = h;
                    // A false unfavourable card is declined; this is the only reaction in this
                    // pipe that is not an acceptance.
                    falseResult = cardSuggested.customerDeclinePopularity(card).Invoke(current);
                }
                updated = falseResult;
            }

            // Every path that applied a reaction ends here, so each handled card also has the
            // removal for this pipe's id applied to the reacted haggle.
            DomainTypes.Haggle result = Pipe.removeCardPipe(id, updated);

            return FSharpOption<DomainTypes.Haggle>.Some(result);
        }

        /// <summary>
        /// Returns the same tuple on every read; it is built once, by the static constructor below.
        /// </summary>
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe
        {
            get
            {
                return global::StartupCode.NoUmbrellasAllowed.Personality.General.OnBlue.Pop.pipeValue;
            }
        }

        /// <summary>
        /// Lets the two-argument f be used where a curried FSharpFunc is expected. Callers can pass
        /// both arguments at once through Invoke or apply them one at a time.
        /// </summary>
        [Serializable]
        internal sealed class PipeClosure : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            internal PipeClosure()
            {
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card card, DomainTypes.Haggle h)
            {
                return Pop.f(card, h);
            }
        }
    }
}
namespace StartupCode.NoUmbrellasAllowed.Personality.General.OnBlue
{
    /// <summary>
    /// Holds the shared pipe tuple, which is created the first time this class is used.
    /// </summary>
    static class Pop
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<string, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>>> pipeValue;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int initCounter;
        static Pop()
        {
            // Pairs the id with a new PipeClosure; the id comes from the same property that f uses
            // for removal.
            global::System.Tuple<string, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>>> pipeTuple = new global::System.Tuple<string, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, FSharpFunc<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, FSharpOption<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>>>(global::VelmeRix.NoUmbrellasAllowed.Personality.General.OnBlue.Pop.id, new global::VelmeRix.NoUmbrellasAllowed.Personality.General.OnBlue.Pop.PipeClosure());
            pipeValue = pipeTuple;
        }
    }
}
