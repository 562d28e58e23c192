using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality.Fixie.CardSuggested
{
    // The Fixie customer's card pipes, one per card colour, built from the general pipes (the
    // red-shop pipes need a shop and RedShopBalance refuses Fixie, so none of them is used).

    /// <summary>
    /// Blue cards: the condition, rarity and popularity pipes, tried in that order. Rare and Pop
    /// answer once and then remove their own pipe; here they share this one, so once one of them
    /// has answered, this pipe is put back without it.
    /// </summary>
    public static class OnBlue
    {
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } = blue(true, true);

        private static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> blue(bool rare, bool pop) =>
            Tuple.Create("OnBlue", FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((c, h) =>
                General.OnBlue.Condition.pipe.Item2.Invoke(c).Invoke(h)
                ?? (rare ? without(General.OnBlue.Rare.f(c, h), blue(false, pop)) : null)
                ?? (pop ? without(General.OnBlue.Pop.f(c, h), blue(rare, false)) : null)));

        private static FSharpOption<DomainTypes.Haggle> without(FSharpOption<DomainTypes.Haggle> answer, Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> rest) =>
            answer == null ? null : FSharpOption<DomainTypes.Haggle>.Some(Pipe.replaceCardPipe(rest.Item1, rest.Item2, answer.Value));
    }

    /// <summary>Red cards: the Fixie customer is not moved by the shop's circumstances and declines them.</summary>
    public static class OnRed
    {
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("OnRed", FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((c, h) =>
                c.cardColor.Equals(DomainTypes.CardColor.Red) ? FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, h)) : null));
    }

    /// <summary>Green cards: the jewel pipe.</summary>
    public static class OnGreen
    {
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe => General.CardSuggested.OnGreen.Jewel.pipe;
    }
}
