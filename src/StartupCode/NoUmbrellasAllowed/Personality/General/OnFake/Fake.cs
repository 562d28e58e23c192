/*
 * Builds the fake-brand table and a set of named pipes once, when the type is first used. Each
 * pipe is a tuple of an id and a curried F# function that takes a card (or, for one of them, a
 * price) and then a haggle, and returns an optional haggle. Three pipes pair a circumstance test
 * with an action through Pipe.createPipe. The other three forward straight to askForEvidencePrice,
 * askForEvidenceCard or onFake.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Card = VelmeRix.NoUmbrellasAllowed.DomainTypes.Card;
using Haggle = VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle;
using FakeModule = VelmeRix.NoUmbrellasAllowed.Personality.General.OnFake.Fake;

namespace StartupCode.NoUmbrellasAllowed.Personality.General.OnFake
{
    /// <summary>
    /// Static holder for the fake-brand table and the named pipes built from Fake's own
    /// circumstances and actions; every field is assigned once, in the static constructor.
    /// </summary>
    static class Fake
    {
        /// <summary>
        /// Has sixteen entries: five jewel categories map to an empty list, and every other
        /// category maps to the list holding only green_fakeBrandJewel.
        /// </summary>
        internal static readonly FSharpMap<string, FSharpList<string>> fakeCategory;
        /// <summary>
        /// This is a price pipe, curried over a double and then a haggle. It has the same id,
        /// "WaitingForEvidence", as the card pipe waitingForEvidenceCard, so the two sit on
        /// different pipe lists.
        /// </summary>
        internal static readonly Tuple<string, FSharpFunc<double, FSharpFunc<Haggle, FSharpOption<Haggle>>>> waitingForEvidencePrice;
        /// <summary>
        /// The lambda delays the createPipe call until the pipe is run with a card and a haggle.
        /// The circumstance test and the action are handed over together with those arguments.
        /// </summary>
        internal static readonly Tuple<string, FSharpFunc<Card, FSharpFunc<Haggle, FSharpOption<Haggle>>>> onAttemptToCorrect;
        internal static readonly Tuple<string, FSharpFunc<Card, FSharpFunc<Haggle, FSharpOption<Haggle>>>> onFakeAgain;
        internal static readonly Tuple<string, FSharpFunc<Card, FSharpFunc<Haggle, FSharpOption<Haggle>>>> waitingForEvidenceCard;
        internal static readonly Tuple<string, FSharpFunc<Card, FSharpFunc<Haggle, FSharpOption<Haggle>>>> discussedFake;
        internal static readonly Tuple<string, FSharpFunc<Card, FSharpFunc<Haggle, FSharpOption<Haggle>>>> pipe;

        /// <summary>
        /// fakeCategory maps a gray category that can carry a fake brand to the fake-brand cards
        /// that are unrelevant to it: a jewel cannot prove a bag or a garment fake. Pipe ids are
        /// the ones Fake removes by name ("WaitingForEvidence", "FakeAgain", "Fake").
        /// </summary>
        static Fake()
        {
            // Each list is built once and reused by every entry that needs it. F# lists cannot
            // change in place, so the entries stay independent.
            FSharpList<string> none = FSharpList<string>.Empty;
            FSharpList<string> noJewel = ListModule.OfArray(new[] { "green_fakeBrandJewel" });
            // MapModule.OfArray keys the map by ordinal string order, and on a repeated key the
            // last entry would win. No key repeats here.
            fakeCategory = MapModule.OfArray(new[]
            {
                Tuple.Create("watch", none), Tuple.Create("ring", none), Tuple.Create("necklace", none), Tuple.Create("earrings", none), Tuple.Create("bracelet", none),
                Tuple.Create("bag", noJewel), Tuple.Create("backpack", noJewel), Tuple.Create("briefcase", noJewel), Tuple.Create("clutch", noJewel), Tuple.Create("satchel", noJewel),
                Tuple.Create("shoulderbag", noJewel), Tuple.Create("totebag", noJewel), Tuple.Create("wallet", noJewel), Tuple.Create("clothes", noJewel), Tuple.Create("shoes", noJewel),
                Tuple.Create("perfume", noJewel),
            });
            // FuncConvert.FromFunc turns the two-argument delegate into a curried FSharpFunc, so a
            // caller invokes it as Item2.Invoke(price).Invoke(haggle).
            waitingForEvidencePrice = Tuple.Create("WaitingForEvidence", FuncConvert.FromFunc<double, Haggle, FSharpOption<Haggle>>((p, h) => FakeModule.askForEvidencePrice(p, h)));
            onAttemptToCorrect = Tuple.Create("AttemptToCorrect", FuncConvert.FromFunc<Card, Haggle, FSharpOption<Haggle>>((c, h) =>
                global::VelmeRix.NoUmbrellasAllowed.Pipe.createPipe(FuncConvert.FromFunc<Card, Haggle, bool>(FakeModule.attemptToCorrectCircumstance), FuncConvert.FromFunc<Card, Haggle, Haggle>(FakeModule.attemptToCorrectAction), c, h)));
            // fakeAgainCircumstance is generic and is fixed to Haggle here.
            // discussedFakeCircumstance below is fixed the same way.
            onFakeAgain = Tuple.Create("FakeAgain", FuncConvert.FromFunc<Card, Haggle, FSharpOption<Haggle>>((c, h) =>
                global::VelmeRix.NoUmbrellasAllowed.Pipe.createPipe(FuncConvert.FromFunc<Card, Haggle, bool>(FakeModule.fakeAgainCircumstance<Haggle>), FuncConvert.FromFunc<Card, Haggle, Haggle>(FakeModule.fakeAgainAction), c, h)));
            // Passed as a method group: unlike the createPipe pipes, there is no circumstance test
            // in front of it.
            waitingForEvidenceCard = Tuple.Create("WaitingForEvidence", FuncConvert.FromFunc<Card, Haggle, FSharpOption<Haggle>>(FakeModule.askForEvidenceCard));
            discussedFake = Tuple.Create("DiscussedFake", FuncConvert.FromFunc<Card, Haggle, FSharpOption<Haggle>>((c, h) =>
                global::VelmeRix.NoUmbrellasAllowed.Pipe.createPipe(FuncConvert.FromFunc<Card, Haggle, bool>(FakeModule.discussedFakeCircumstance<Haggle>), FuncConvert.FromFunc<Card, Haggle, Haggle>(FakeModule.discussedFakeAction), c, h)));
            // The "Fake" entry wraps onFake directly.
            pipe = Tuple.Create("Fake", FuncConvert.FromFunc<Card, Haggle, FSharpOption<Haggle>>(FakeModule.onFake));
        }
    }
}
