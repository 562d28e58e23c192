using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality.WishyWashy.PriceSuggest
{
    // The stages of the wishy-washy customer's price pipe, in the order Pipes.pipes lists them.
    // Each reads the haggle history (the player's offer is already on it, newest first) and
    // answers only in its own situation; otherwise it passes (None) to the next stage.

    /// <summary>The customer has countered three times already and gives the haggle up.</summary>
    public static class RepeatedSuggests
    {
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("RepeatedSuggests", FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
                HaggleContextPrice.countCustomerCounterSuggest(h.history) >= 3
                    ? FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("RepeatedSuggests", h)))
                    : null));
    }

    /// <summary>
    /// The player's first offer: accepted from 0.8 of the estimate (0.7 with flower 1), else the
    /// customer counters halfway between the offer and the estimate.
    /// </summary>
    public static class InitialSuggest
    {
        private static FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> initial(double ratio) =>
            FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
            {
                if (HaggleContextPrice.playerPriceOffers(h.history).Length != 1)
                    return null;
                double estimate = Infoscreen.estimatePrice(h.customer.knownCards);
                return FSharpOption<DomainTypes.Haggle>.Some(p >= ratio * estimate
                    ? priceSuggested.acceptPrice(p, h)
                    : Haggle.customerSuggestPrice((p + estimate) / 2d, "InitialSuggest", h));
            });

        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } = Tuple.Create("InitialSuggest", initial(0.8));

        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> flowerPipe { get; } = Tuple.Create("InitialSuggest", initial(0.7));
    }

    /// <summary>
    /// The player offers again, their earlier offer not declined, and this is the only offer of
    /// either side since the customer's cards last changed the price (the customer is still
    /// weighing it): taken from 0.7 of the estimate, else declined. Offers answered by a counter
    /// or a decline go on to the stages after this one.
    /// </summary>
    public static class OnHesitate
    {
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe(DomainTypes.Pawnshop shop) =>
            Tuple.Create("OnHesitate", FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
                HaggleContextPrice.playerSuggestedOnHesitate(h.history) && HaggleContextPrice.priceOffers(HaggleContextPrice.takeUntilLastPriceChange(h.history)).Length == 1
                    ? FSharpOption<DomainTypes.Haggle>.Some(p >= 0.7 * Infoscreen.estimatePrice(h.customer.knownCards) ? priceSuggested.acceptPrice(p, h) : priceSuggested.declinePrice(p, Haggle.customerSay("OnHesitate", h)))
                    : null));
    }

    /// <summary>The player lowered the offer: declined.</summary>
    public static class PlayerCurtail
    {
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("PlayerCurtail", FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
                HaggleContextPrice.playerCurtail(h.history)
                    ? FSharpOption<DomainTypes.Haggle>.Some(priceSuggested.declinePrice(p, Haggle.customerSay("PlayerCurtail", h)))
                    : null));
    }

    /// <summary>The player repeats the same offer: the customer gives in from 0.6 of the estimate, else leaves.</summary>
    public static class PlayerInsists
    {
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe(DomainTypes.Pawnshop shop) =>
            Tuple.Create("PlayerInsists", FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
                HaggleContextPrice.playerInsistedOnPrice(h.history)
                    ? FSharpOption<DomainTypes.Haggle>.Some(p >= 0.6 * Infoscreen.estimatePrice(h.customer.knownCards) ? priceSuggested.acceptPrice(p, h) : Haggle.customerDeclineDeal(Haggle.customerSay("PlayerInsists", h)))
                    : null));
    }

    /// <summary>
    /// Player, customer, player: taken when the player covered at least half the gap to the
    /// customer's counter, else the customer counters at the midpoint.
    /// </summary>
    public static class CompromisedSuggest
    {
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("CompromisedSuggest", FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
            {
                if (!HaggleContextPrice.isCompromisedSuggest(h.history))
                    return null;
                FSharpOption<double> by = HaggleContextPrice.playerCompromisedBy(h.history);
                if (by != null && by.Value >= 0.5)
                    return FSharpOption<DomainTypes.Haggle>.Some(priceSuggested.acceptPrice(p, h));
                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerSuggestPrice((p + HaggleContextPrice.customerPriceOffers(h.history).Head) / 2d, "CompromisedSuggest", h));
            }));
    }

    /// <summary>The player answers the customer's counter: the customer counters at the midpoint.</summary>
    public static class CounterSuggest
    {
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("CounterSuggest", FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
                HaggleContextPrice.isCounterSuggestFromPlayer(h.history)
                    ? FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerSuggestPrice((p + HaggleContextPrice.customerPriceOffers(h.history).Head) / 2d, "CounterSuggest", h))
                    : null));
    }

    /// <summary>The player raised the offer: taken from 0.7 of the estimate, else declined.</summary>
    public static class PlayerResuggest
    {
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } =
            Tuple.Create("PlayerResuggest", FuncConvert.FromFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) =>
                HaggleContextPrice.isPlayerResuggest(h.history)
                    ? FSharpOption<DomainTypes.Haggle>.Some(p >= 0.7 * Infoscreen.estimatePrice(h.customer.knownCards) ? priceSuggested.acceptPrice(p, h) : priceSuggested.declinePrice(p, h))
                    : null));
    }
}
