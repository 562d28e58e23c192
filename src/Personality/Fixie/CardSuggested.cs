using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality.Fixie.CardSuggested
{
    // The Fixie customer's card pipes, one per card colour, built from the general pipes (the
    // red-shop pipes need a shop and RedShopBalance refuses Fixie, so none of them is used).

    /// <summary>Blue cards: the condition, rarity and popularity pipes, tried in that order.</summary>
    public static class OnBlue
    {
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("OnBlue", FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((c, h) =>
                General.OnBlue.Condition.pipe.Item2.Invoke(c).Invoke(h)
                ?? General.OnBlue.Rare.f(c, h)
                ?? General.OnBlue.Pop.f(c, h)));
    }

    /// <summary>Red cards: the Fixie customer is not moved by the shop's circumstances and declines them.</summary>
    public static class OnRed
    {
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("OnRed", FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((c, h) =>
                c.cdo.Equals(DomainTypes.CardColor.Red) ? FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, h)) : null));
    }

    /// <summary>Green cards: the jewel pipe.</summary>
    public static class OnGreen
    {
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe => General.CardSuggested.OnGreen.Jewel.pipe;
    }
}
