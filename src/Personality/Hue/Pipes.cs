/*
 * Builds the named reaction rules that let Hue comment during a haggle, and picks which of them
 * apply. Each rule pairs a label with a check that looks at the head entry of the haggle history.
 * The check returns None when it does not match, or the haggle with a line added through
 * Haggle.hueSay. pipes puts together the active list from the pawnshop's global variables, the
 * personality and an optional modifier. Only huePlayerInsist depends on the pawnshop, so it is
 * built per call; the other rules are shared static properties.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Personality.Hue
{
    using HueCheck = FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>;
    using HueRule = Tuple<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>;

    public static partial class Pipes
    {
        /// <summary>
        /// Returns Some with the "Shut up" line only when the head action is a customer request for
        /// a price suggestion. This check is a plain method, not a labelled rule, and pipes does
        /// not use it.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> hueTest(DomainTypes.Haggle h)
        {
            if (!h.history.IsEmpty && h.history.Head.Item2.IsCustomerAskForPriceSuggest)
            {
                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.hueSay("Shut up", h));
            }
            return FSharpOption<DomainTypes.Haggle>.None;
        }

        /// <summary>
        /// The returned check captures p and reads its global variables each time it runs, not when
        /// the rule is built. It fires only when the head action is a player insist and
        /// HaggleContextPrice.playerInsistedOnHaggle also holds for the history.
        /// </summary>
        public static HueRule huePlayerInsist(DomainTypes.Pawnshop p)
        {
            var d = "HuePlayerInsists";
            var t = HueCheck.FromConverter(h =>
            {
                if (h.history.IsEmpty || !h.history.Head.Item2.IsPlayerInsist)
                    return FSharpOption<DomainTypes.Haggle>.None;
                if (!HaggleContextPrice.playerInsistedOnHaggle(h.history))
                    return FSharpOption<DomainTypes.Haggle>.None;

                var y = p.globalVars.TryFind("lastInsisted");
                var p2 = p.globalVars.TryFind("InsistStack");

                DomainTypes.Haggle nh;
                // A missing InsistStack or a value of "0" picks between the first and the repeat
                // line, depending on whether lastInsisted exists. "1" gives the twice line. Any
                // other value falls through to the third line, so "2" and "7" both give
                // Hue_playerInsistFailThird.
                if (OptionModule.IsNone(p2) || p2.Value == "0")
                    nh = OptionModule.IsSome(y)
                        ? Haggle.hueSay("Hue_playerInsistFailAgain", h)
                        : Haggle.hueSay("Hue_playerInsistFailFirst", h);
                else if (p2.Value == "1")
                    nh = Haggle.hueSay("Hue_playerInsistFailTwice", h);
                else
                    nh = Haggle.hueSay("Hue_playerInsistFailThird", h);
                return FSharpOption<DomainTypes.Haggle>.Some(nh);
            });
            return new HueRule(d, t);
        }

        /// <summary>
        /// Fires on a price decline only when the player's offer count equals the mutual offer
        /// count and that count is exactly 2. A count of 1 or 3 yields None.
        /// </summary>
        public static HueRule hueCustomerDeclineTwice { get; } = new HueRule("HueCustomerDeclineTwice", HueCheck.FromConverter(h =>
        {
            if (!h.history.IsEmpty && h.history.Head.Item2.IsCustomerDeclinePrice)
            {
                var offered = HaggleContextPrice.timePlayerOffered(h.history);
                if (offered == HaggleContextPrice.timeOfferedEachOther<int>(h.history) && offered == 2)
                {
                    var nh = Haggle.hueSay("Hue_customerDeclineTwice", h);
                    return FSharpOption<DomainTypes.Haggle>.Some(nh);
                }
                return FSharpOption<DomainTypes.Haggle>.None;
            }
            return FSharpOption<DomainTypes.Haggle>.None;
        }));

        /// <summary>
        /// Matches only when the nagging count is exactly 3, not at 3 or more. Hue's line is added
        /// first, and the customer's suggestion is then applied to that updated haggle. The
        /// suggestion is 70% of the estimate from the customer's known cards, so an estimate of 200
        /// suggests 140.
        /// </summary>
        public static HueRule hueCustomerNaggingSeveral { get; } = new HueRule("HueCustomerNaggingSeveral", HueCheck.FromConverter(h =>
        {
            if (!h.history.IsEmpty && h.history.Head.Item2.IsCustomerAskForPriceSuggest)
            {
                var n = HaggleContextPrice.numCustomerNagging(h.history);
                if (n == 3)
                {
                    var h2 = Haggle.hueSay("Hue_customerNaggingSeveral", h);
                    var newH = Haggle.customerSuggestPrice(Infoscreen.estimatePrice(h.customer.knownCards) * 0.7, "SuggestForHue", h2);
                    return FSharpOption<DomainTypes.Haggle>.Some(newH);
                }
                return FSharpOption<DomainTypes.Haggle>.None;
            }
            return FSharpOption<DomainTypes.Haggle>.None;
        }));

        /// <summary>
        /// Only the first exchange counts, meaning the mutual offer count must be 1. The player's
        /// last suggestion is turned into a percentage ratio against the customer's known cards. On
        /// a decline, a ratio of 40 or less, 55 or less, or 75 or more picks one of three lines;
        /// for example, 50 gives Hue_playerFailFirst45, and anything strictly between 55 and 75
        /// gives None. On an accept, a ratio from 85 up to but not including 100 gives the 15 line,
        /// and 100 or more gives the insane line.
        /// </summary>
        public static HueRule huePlayerInitialSuggest { get; } = new HueRule("HuePlayerInitialSuggest", HueCheck.FromConverter(h =>
        {
            if (h.history.IsEmpty)
                return FSharpOption<DomainTypes.Haggle>.None;

            var action = h.history.Head.Item2;
            if (action.IsCustomerDeclinePrice)
            {
                var d = HaggleContextPrice.getLastPlayerSuggest(h.history);
                if (HaggleContextPrice.timeOfferedEachOther<int>(h.history) == 1)
                {
                    var ratio = EvaluatePrice.ratioOf(d.Value, h.customer.knownCards) * 100.0;
                    if (ratio <= 40.0)
                    {
                        var nh = Haggle.hueSay("Hue_playerFailFirst60", h);
                        return FSharpOption<DomainTypes.Haggle>.Some(nh);
                    }
                    if (ratio <= 55.0)
                    {
                        var nh = Haggle.hueSay("Hue_playerFailFirst45", h);
                        return FSharpOption<DomainTypes.Haggle>.Some(nh);
                    }
                    if (ratio >= 75.0)
                    {
                        var nh = Haggle.hueSay("Hue_playerFailFirst25", h);
                        return FSharpOption<DomainTypes.Haggle>.Some(nh);
                    }
                    return FSharpOption<DomainTypes.Haggle>.None;
                }
                return FSharpOption<DomainTypes.Haggle>.None;
            }
            if (action.IsCustomerAcceptDeal)
            {
                var d = HaggleContextPrice.getLastPlayerSuggest(h.history);
                if (HaggleContextPrice.timeOfferedEachOther<int>(h.history) == 1)
                {
                    var ratio = EvaluatePrice.ratioOf(d.Value, h.customer.knownCards) * 100.0;
                    if (ratio >= 85.0 && ratio < 100.0)
                    {
                        var n = Haggle.hueSay("Hue_playerSuccessFirst15", h);
                        return FSharpOption<DomainTypes.Haggle>.Some(n);
                    }
                    if (ratio >= 100.0)
                    {
                        var nh = Haggle.hueSay("Hue_playerSuccessFirstInsane", h);
                        return FSharpOption<DomainTypes.Haggle>.Some(nh);
                    }
                    return FSharpOption<DomainTypes.Haggle>.None;
                }
                return FSharpOption<DomainTypes.Haggle>.None;
            }
            return FSharpOption<DomainTypes.Haggle>.None;
        }));

        /// <summary>
        /// Fires on any price decline once the player's offer count is exactly 2, whatever the
        /// customer's count is.
        /// </summary>
        public static HueRule huePlayerHasFewCards { get; } = new HueRule("HuePlayerHasFewCards", HueCheck.FromConverter(h =>
        {
            if (!h.history.IsEmpty && h.history.Head.Item2.IsCustomerDeclinePrice)
            {
                if (HaggleContextPrice.timePlayerOffered(h.history) == 2)
                {
                    var nh = Haggle.hueSay("Hue_playerHasLastChance", h);
                    return FSharpOption<DomainTypes.Haggle>.Some(nh);
                }
                return FSharpOption<DomainTypes.Haggle>.None;
            }
            return FSharpOption<DomainTypes.Haggle>.None;
        }));

        /// <summary>
        /// This rule always returns None, so it never adds a line.
        /// </summary>
        public static HueRule huePlayerAboutToLeave { get; } = new HueRule("HuePlayerAboutToLeave", HueCheck.FromConverter(h =>
            FSharpOption<DomainTypes.Haggle>.None));

        /// <summary>
        /// Requires exactly one card in the item whose id contains "fakeBrand", and that card must
        /// be green_fakeBrand. The head action must also be the customer declining that same card.
        /// Two fake cards, or one fake with another id, yield None.
        /// </summary>
        public static HueRule hueOnFirstFake { get; } = new HueRule("HueOnFirstFake", HueCheck.FromConverter(h =>
        {
            var fakes = ListModule.Filter(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => c.id.Contains("fakeBrand")), h.item.cards);
            if (!fakes.IsEmpty && fakes.Tail.IsEmpty && fakes.Head.id == "green_fakeBrand")
            {
                if (!h.history.IsEmpty
                    && h.history.Head.Item2 is DomainTypes.HaggleAction.CustomerDeclineCard declined
                    && declined.item.id == "green_fakeBrand")
                {
                    var nh = Haggle.hueSay("Hue_firstFake", h);
                    return FSharpOption<DomainTypes.Haggle>.Some(nh);
                }
                return FSharpOption<DomainTypes.Haggle>.None;
            }
            return FSharpOption<DomainTypes.Haggle>.None;
        }));

        /// <summary>
        /// The decline case is tested before the accept case, and both use the same conditions. The
        /// card must have the figure category and its id must appear in the item's info. The item's
        /// cards must not include blue_fakesign, and the card must not be a suggested one.
        /// </summary>
        public static HueRule hueOnChangedSign { get; } = new HueRule("HueOnChangedSign", HueCheck.FromConverter(h =>
        {
            if (!h.history.IsEmpty
                && h.history.Head.Item2 is DomainTypes.HaggleAction.CustomerDeclineCard f
                && f.item.category == "figure"
                && Infoscreen.has(f.item.id, h.item.info)
                && !Infoscreen.has("blue_fakesign", h.item.cards)
                && !HaggleContextCard.isSuggestedCard(h.history))
            {
                var nh = Haggle.hueSay("HueOnChangedSignDeclined", h);
                return FSharpOption<DomainTypes.Haggle>.Some(nh);
            }
            if (!h.history.IsEmpty
                && h.history.Head.Item2 is DomainTypes.HaggleAction.CustomerAcceptCard a
                && a.item.category == "figure"
                && Infoscreen.has(a.item.id, h.item.info)
                && !Infoscreen.has("blue_fakesign", h.item.cards)
                && !HaggleContextCard.isSuggestedCard(h.history))
            {
                var nh = Haggle.hueSay("HueOnChangedSignAccept", h);
                return FSharpOption<DomainTypes.Haggle>.Some(nh);
            }
            return FSharpOption<DomainTypes.Haggle>.None;
        }));

        /// <summary>
        /// A Fixie personality gets no rules at all. The other rules come in this order: the
        /// first-fake rule (only when the firstFake global flag is set), then insist, then changed
        /// sign. The nagging rule goes last, but is dropped for Active or Emotional personalities
        /// or when any modifier is given. For example, with the flag unset, another personality and
        /// no modifier, the result is insist, changed sign, then nagging.
        /// </summary>
        public static FSharpList<HueRule> pipes(DomainTypes.Pawnshop p, DomainTypes.Personality personality, FSharpOption<DomainTypes.Modifier> modifier)
        {
            if (personality == DomainTypes.Personality.Fixie)
                return FSharpList<HueRule>.Empty;

            var b = GeneralUtils.getBoolGlobalVar("firstFake", p)
                ? FSharpList<HueRule>.Cons(hueOnFirstFake, FSharpList<HueRule>.Empty)
                : FSharpList<HueRule>.Empty;
            // huePlayerInsist is called here so the rule captures this pawnshop's global
            // variables.
            var l = FSharpList<HueRule>.Cons(huePlayerInsist(p),
                    FSharpList<HueRule>.Cons(hueOnChangedSign, FSharpList<HueRule>.Empty));
            var u = personality == DomainTypes.Personality.Active || personality == DomainTypes.Personality.Emotional || OptionModule.IsSome(modifier)
                ? FSharpList<HueRule>.Empty
                : FSharpList<HueRule>.Cons(hueCustomerNaggingSeveral, FSharpList<HueRule>.Empty);
            return ListModule.Append(b, ListModule.Append(l, u));
        }
    }
}
