/*
 * Decides what a simulated customer does with one item on display in a pawnshop, and how the
 * customer answers a price the player proposes. shopping picks a random on-sale display and runs
 * it through four rules in a fixed order: byCondition, ifCheap, byCard, then byPrice. Each rule
 * except byPrice runs only by chance. attempt and the FirstOutcome closures pass along the first
 * rule result that is Some and skip the rules after it. Every rule outcome is a label, the item id
 * and a pawnshop, which is the result of Pawnshop.sellItem on a sale and the unchanged pawnshop
 * otherwise. Most rules grade the asking price by its relative markup over Infoscreen's estimate,
 * and all randomness comes from the shared GeneralUtils.rnd.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class PawnshopDT
    {
        /// <summary>
        /// Returns the markup of the asking price relative to the item's estimate. An estimate of
        /// 80 with an asking price of 100 gives (100 - 80) / 80 = 0.25, and an asking price of 60
        /// gives -0.25. customPrice is read through .Value, so the display must carry a price.
        /// </summary>
        public static double margin(DomainTypes.Display display)
        {
            double estimate = Infoscreen.estimateItemPrice(display.inven.item);
            double askingPrice = display.inven.customPrice.Value;
            double result;
            if (askingPrice != 0.0)
            {
                result = (askingPrice - estimate) / estimate;
            }
            else
            {
                // A zero asking price scores -1, which is below every cheapness threshold used in
                // this class, so a free item counts as a bargain.
                result = -1.0;
            }
            return result;
        }

        /// <summary>
        /// Returns pipe with the given probability and otherwise a rule that always yields None.
        /// The roll happens once, when byChance is called, not when the returned function is later
        /// invoked.
        /// </summary>
        public static FSharpFunc<a, FSharpFunc<b, FSharpOption<c>>> byChance<a, b, c>(double probabilty, FSharpFunc<a, FSharpFunc<b, FSharpOption<c>>> pipe)
        {
            FSharpFunc<a, FSharpFunc<b, FSharpOption<c>>> result;
            // NextDouble lies in [0, 1), so 0.5 passes the pipe through on rolls below 0.5, about
            // half the time. A probability of 1 or more always passes it, and 0 or less never
            // does.
            if (GeneralUtils.rnd.NextDouble() >= probabilty)
            {
                result = new NoOutcome<a, b, c>();
            }
            else
            {
                result = pipe;
            }
            return result;
        }

        /// <summary>
        /// Always returns Some, because the customer either buys or refuses, with a label chosen
        /// from the markup. A sale carries the pawnshop returned by sellItem, and a refusal carries
        /// the pawnshop as passed.
        /// </summary>
        public static FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> byPrice(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
        {
            double roll = GeneralUtils.rnd.NextDouble();
            DomainTypes.Item item = display.inven.item;
            double markup = margin(display);
            Tuple<string, string, DomainTypes.Pawnshop> outcome;
            // The customer buys when margin < roll - 0.3. With a margin of 0.1 that means a roll
            // above 0.4, a 60% chance. A margin of 0.7 or more never buys, and -0.3 or less always
            // buys.
            if (markup < roll - 0.3)
            {
                // Sale labels: a markup at or below -0.2 is soldGlad, above 0.2 is soldExpensive,
                // and anything in between is sold. soldExpensive also needs a roll above 0.5,
                // since the markup must stay below roll - 0.3.
                if (markup > -0.2)
                {
                    if (markup > 0.2)
                    {
                        outcome = new Tuple<string, string, DomainTypes.Pawnshop>("soldExpensive", item.id, Pawnshop.sellItem(item.id, pawnshop));
                    }
                    else
                    {
                        outcome = new Tuple<string, string, DomainTypes.Pawnshop>("sold", item.id, Pawnshop.sellItem(item.id, pawnshop));
                    }
                }
                else
                {
                    outcome = new Tuple<string, string, DomainTypes.Pawnshop>("soldGlad", item.id, Pawnshop.sellItem(item.id, pawnshop));
                }
            }
            else
            {
                // Refusal labels: above 0.4 is denyInsane, above 0 up to 0.4 is denyExpensive,
                // above -0.2 up to 0 is denyJust, and at or below -0.2 is denyCheap. denyCheap
                // needs a roll of at most markup + 0.3, so at most 0.1.
                if (markup > -0.2)
                {
                    if (markup > 0.0)
                    {
                        if (markup > 0.4)
                        {
                            outcome = new Tuple<string, string, DomainTypes.Pawnshop>("denyInsane", item.id, pawnshop);
                        }
                        else
                        {
                            outcome = new Tuple<string, string, DomainTypes.Pawnshop>("denyExpensive", item.id, pawnshop);
                        }
                    }
                    else
                    {
                        outcome = new Tuple<string, string, DomainTypes.Pawnshop>("denyJust", item.id, pawnshop);
                    }
                }
                else
                {
                    outcome = new Tuple<string, string, DomainTypes.Pawnshop>("denyCheap", item.id, pawnshop);
                }
            }
            return FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>.Some(outcome);
        }

        /// <summary>
        /// A sure sale when the asking price is at or below the estimate, and None otherwise so
        /// that later rules decide. Unlike byPrice, it draws no random number.
        /// </summary>
        public static FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> ifCheap(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
        {
            double markup = margin(display);
            DomainTypes.Item item = display.inven.item;
            // With an estimate of 100: asking 75 gives -0.25 and soldGlad. Asking 90 gives -0.1
            // and asking 100 gives 0, and both are sold. Asking 110 gives 0.1 and falls through.
            if (markup <= -0.2)
            {
                Tuple<string, string, DomainTypes.Pawnshop> outcome = new Tuple<string, string, DomainTypes.Pawnshop>("soldGlad", item.id, Pawnshop.sellItem(item.id, pawnshop));
                return FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>.Some(outcome);
            }
            if (markup <= 0.0)
            {
                Tuple<string, string, DomainTypes.Pawnshop> outcome = new Tuple<string, string, DomainTypes.Pawnshop>("sold", item.id, Pawnshop.sellItem(item.id, pawnshop));
                return FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>.Some(outcome);
            }
            // null is how F# represents None at run time.
            return null;
        }

        /// <summary>
        /// Counts mismatches between the item's real cards and the cards on display. Item cards are
        /// compared to displayed cards by category. Displayed cards are checked against the item by id.
        /// The sum is graded between 3.0 and 0.0 into either a suspicious refusal or no verdict.
        /// </summary>
        public static FSharpOption<Tuple<string, string, a>> byCard<a>(a pawnshop, DomainTypes.Display display)
        {
            DomainTypes.Item item = display.inven.item;
            FSharpFunc<DomainTypes.Card, bool> predicate = new MissingFromDisplay(display);
            FSharpFunc<DomainTypes.Card, bool> predicate2 = new MissingFromItem(item);
            // Example: the item has cards of categories A and B, and the display shows only a
            // category A card plus one card whose id the item lacks. Then count is 1, count2 is 1,
            // and the total is 2.
            int count = ListModule.Length<DomainTypes.Card>(ListModule.Filter<DomainTypes.Card>(predicate, item.cards));
            int count2 = ListModule.Length<DomainTypes.Card>(ListModule.Filter<DomainTypes.Card>(predicate2, display.inven.cardlist));
            // Neither outcome function sells. The refusal returns pawnshop as passed, and
            // NoCardVerdict returns None so that byPrice decides.
            return Pipe.createGradient<Unit, FSharpOption<Tuple<string, string, a>>>(count + count2, 3.0, 0.0, new DenyCardSuspicious<a>(pawnshop, item), new NoCardVerdict<a>(), null);
        }

        /// <summary>
        /// Sells when the displayed condition card claims exactly one grade better than the item's
        /// real condition and the asking price is no higher than the estimate for the claimed
        /// condition. Otherwise it returns None.
        /// </summary>
        public static FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> byCondition(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
        {
            DomainTypes.Item item = display.inven.item;
            FSharpFunc<DomainTypes.Card, string> cardKey = new CardKey();
            FSharpFunc<FSharpOption<DomainTypes.Card>, FSharpOption<string>> mapping = new MapCardKey(cardKey);
            FSharpOption<DomainTypes.Card> option = Infoscreen.findCondition(display.inven.cardlist);
            FSharpOption<DomainTypes.Card> option2 = Infoscreen.findCondition(item.cards);
            Tuple<FSharpOption<string>, FSharpOption<string>> conditions = new Tuple<FSharpOption<string>, FSharpOption<string>>(mapping.Invoke(option), mapping.Invoke(option2));
            // If either the display or the item has no condition card, the rule ends with None.
            if (conditions.Item1 == null || conditions.Item2 == null)
            {
                return null;
            }
            string shown = conditions.Item1.Value;
            string actual = conditions.Item2.Value;
            // Grades run blue_perfect, blue_slightdmg, blue_fairlydmg, blue_novalue. A claim two
            // grades up, an honest claim, or one that understates the condition is not matched.
            bool oneStepBetter =
                (string.Equals(actual, "blue_slightdmg") && string.Equals(shown, "blue_perfect"))
                || (string.Equals(actual, "blue_fairlydmg") && string.Equals(shown, "blue_slightdmg"))
                || (string.Equals(actual, "blue_novalue") && string.Equals(shown, "blue_fairlydmg"));
            if (!oneStepBetter)
            {
                return null;
            }
            FSharpList<DomainTypes.Card> cards = item.cards;
            // Unlike margin, the estimate comes from Infoscreen.assume applied to the shown
            // condition card and the item's real cards, not from Infoscreen.estimateItemPrice.
            double estimate = Infoscreen.estimatePrice(Infoscreen.assume(option.Value, cards));
            double askingPrice = display.inven.customPrice.Value;
            double markup;
            // Same formula as margin, including -1 for a zero asking price. An asking price equal
            // to the estimate gives 0 and still sells.
            if (askingPrice != 0.0)
            {
                markup = (askingPrice - estimate) / estimate;
            }
            else
            {
                markup = -1.0;
            }
            if (markup > 0.0)
            {
                return null;
            }
            // The label follows the claimed grade.
            FSharpOption<string> shownKey = mapping.Invoke(option);
            if (shownKey != null)
            {
                if (string.Equals(shownKey.Value, "blue_perfect"))
                {
                    return FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>.Some(new Tuple<string, string, DomainTypes.Pawnshop>("SuspiciousPerfect", item.id, Pawnshop.sellItem(item.id, pawnshop)));
                }
                if (string.Equals(shownKey.Value, "blue_slightdmg"))
                {
                    return FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>.Some(new Tuple<string, string, DomainTypes.Pawnshop>("SuspiciousSlightDmg", item.id, Pawnshop.sellItem(item.id, pawnshop)));
                }
                if (string.Equals(shownKey.Value, "blue_fairlydmg"))
                {
                    return FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>.Some(new Tuple<string, string, DomainTypes.Pawnshop>("SuspiciousFairlyDmg", item.id, Pawnshop.sellItem(item.id, pawnshop)));
                }
            }
            // oneStepBetter has already limited the shown key to the three grades above, so this
            // exception is reached only if those checks stop matching each other.
            throw new DomainTypes.CoreException("");
        }

        /// <summary>
        /// Runs one customer visit. It returns the first rule outcome for a randomly chosen display
        /// that is for sale, or the label empty with the pawnshop unchanged when nothing is for
        /// sale.
        /// </summary>
        public static Tuple<string, string, DomainTypes.Pawnshop> shopping(DomainTypes.Pawnshop pawnshop)
        {
            FSharpFunc<FSharpOption<DomainTypes.Display>, bool> predicate = new IsOnSale(pawnshop);
            FSharpList<FSharpOption<DomainTypes.Display>> onSale = ListModule.Filter<FSharpOption<DomainTypes.Display>>(predicate, pawnshop.display);
            Tuple<string, string, DomainTypes.Pawnshop> result;
            if (!onSale.IsEmpty)
            {
                // The pick is uniform, since Next(n) returns 0 to n - 1. The filter has already
                // dropped None entries, so .Value is set.
                DomainTypes.Display display = onSale[GeneralUtils.rnd.Next(ListModule.Length<FSharpOption<DomainTypes.Display>>(onSale))].Value;
                FSharpTypeFunc firstOutcome = new FirstOutcome(pawnshop, display);
                // Each byChance call rolls when its line runs, even after an earlier rule has
                // produced an outcome. A visit therefore uses at least three chance rolls besides
                // the pick, and reordering these lines changes which roll feeds which rule.
                FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> outcome = attempt(firstOutcome, null, byChance<DomainTypes.Pawnshop, DomainTypes.Display, Tuple<string, string, DomainTypes.Pawnshop>>(0.5, new ByConditionRule()));
                outcome = attempt(firstOutcome, outcome, byChance<DomainTypes.Pawnshop, DomainTypes.Display, Tuple<string, string, DomainTypes.Pawnshop>>(0.8, new IfCheapRule()));
                outcome = attempt(firstOutcome, outcome, byChance<DomainTypes.Pawnshop, DomainTypes.Display, Tuple<string, string, DomainTypes.Pawnshop>>(0.4, new ByCardRule()));
                // byPrice is not wrapped and always returns Some, so if no earlier rule produced
                // an outcome it still does, and outcome.Value is set.
                outcome = attempt(firstOutcome, outcome, new ByPriceRule());
                result = outcome.Value;
            }
            else
            {
                // The empty id and the unchanged pawnshop mark a visit in which nothing happened.
                result = new Tuple<string, string, DomainTypes.Pawnshop>("empty", "", pawnshop);
            }
            return result;
        }

        /// <summary>
        /// Specializes FirstOutcome to the outcome tuple type and calls the resulting step with the
        /// previous outcome and the rule. A Some previous is passed on without running the rule,
        /// and None runs the rule on the visit's pawnshop and display.
        /// </summary>
        private static FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> attempt(
            FSharpTypeFunc firstOutcome,
            FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> previous,
            FSharpFunc<DomainTypes.Pawnshop, FSharpFunc<DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>> rule)
        {
            // Specialize returns object, and the cast matches the FirstOutcomeStep that
            // FirstOutcome builds for the requested type.
            FSharpFunc<FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>, FSharpFunc<FSharpFunc<DomainTypes.Pawnshop, FSharpFunc<DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>>, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>> step =
                (FSharpFunc<FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>, FSharpFunc<FSharpFunc<DomainTypes.Pawnshop, FSharpFunc<DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>>, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>>) firstOutcome.Specialize<Tuple<string, string, DomainTypes.Pawnshop>>();
            return FSharpFunc<FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>, FSharpFunc<DomainTypes.Pawnshop, FSharpFunc<DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>>>.InvokeFast<FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>(step, previous, rule);
        }

        /// <summary>
        /// Answers a price the player offers for an inventory item. With an estimate of 100: 200 is
        /// above 190 and ends the deal, 150 is above 140 and draws a counter-offer of 120, and 140
        /// is not above 140 and is accepted at 140.
        /// </summary>
        public static DomainTypes.CustomerPresentation playerSuggestPrice(double price, DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
        {
            DomainTypes.Item item = inven.item;
            double estimate = Infoscreen.estimateItemPrice(item);
            DomainTypes.CustomerPresentation result;
            if (price > estimate * 1.9)
            {
                result = DomainTypes.CustomerPresentation.NewCustomerAction(DomainTypes.CustomerAction.GiveUpDeal);
            }
            else
            {
                if (price > estimate * 1.4)
                {
                    result = DomainTypes.CustomerPresentation.NewCustomerSuggest(DomainTypes.CustomerSuggest.NewPrice(estimate * 1.2));
                }
                else
                {
                    result = DomainTypes.CustomerPresentation.NewCustomerAction(DomainTypes.CustomerAction.NewAcceptDeal(price));
                }
            }
            return result;
        }

        /// <summary>
        /// A rule that ignores its arguments and yields None. byChance uses it when the roll fails,
        /// so the chain moves on to the next rule.
        /// </summary>
        private sealed class NoOutcome<TShop, TDisplay, TResult> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<TShop, TDisplay, FSharpOption<TResult>>
        {
            public override FSharpOption<TResult> Invoke(TShop pawnshop, TDisplay display)
            {
                return null;
            }
        }

        /// <summary>
        /// Matches cards by category.
        /// </summary>
        private sealed class SameCardId : FSharpFunc<DomainTypes.Card, bool>
        {
            private readonly DomainTypes.Card card;

            public SameCardId(DomainTypes.Card card)
            {
                this.card = card;
            }

            public override bool Invoke(DomainTypes.Card other)
            {
                // The static string.Equals compares ordinally, and two null categories count as
                // equal.
                return string.Equals(other.category, card.category);
            }
        }

        /// <summary>
        /// True for a card whose category appears on no displayed card.
        /// </summary>
        private sealed class MissingFromDisplay : FSharpFunc<DomainTypes.Card, bool>
        {
            private readonly DomainTypes.Display display;

            public MissingFromDisplay(DomainTypes.Display display)
            {
                this.display = display;
            }

            public override bool Invoke(DomainTypes.Card card)
            {
                // Scans the displayed cards once per item card, so the cost grows with the product
                // of both list lengths.
                return !ListModule.Exists<DomainTypes.Card>(new SameCardId(card), display.inven.cardlist);
            }
        }

        /// <summary>
        /// True for a displayed card whose id the item does not have.
        /// </summary>
        private sealed class MissingFromItem : FSharpFunc<DomainTypes.Card, bool>
        {
            private readonly DomainTypes.Item item;

            public MissingFromItem(DomainTypes.Item item)
            {
                this.item = item;
            }

            public override bool Invoke(DomainTypes.Card card)
            {
                return !Infoscreen.has(card.id, item.cards);
            }
        }

        /// <summary>
        /// The refusal outcome for byCard. It returns the pawnshop it was given, so no item leaves
        /// stock.
        /// </summary>
        private sealed class DenyCardSuspicious<T> : FSharpFunc<Unit, FSharpOption<Tuple<string, string, T>>>
        {
            private readonly T pawnshop;
            private readonly DomainTypes.Item item;

            public DenyCardSuspicious(T pawnshop, DomainTypes.Item item)
            {
                this.pawnshop = pawnshop;
                this.item = item;
            }

            public override FSharpOption<Tuple<string, string, T>> Invoke(Unit unit)
            {
                return FSharpOption<Tuple<string, string, T>>.Some(new Tuple<string, string, T>("denyCardSuspicious", item.id, pawnshop));
            }
        }

        /// <summary>
        /// Returns None so that the chain in shopping goes on to byPrice.
        /// </summary>
        private sealed class NoCardVerdict<T> : FSharpFunc<Unit, FSharpOption<Tuple<string, string, T>>>
        {
            public override FSharpOption<Tuple<string, string, T>> Invoke(Unit unit)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the card id as the condition key that byCondition compares with the blue_ grade
        /// strings.
        /// </summary>
        private sealed class CardKey : FSharpFunc<DomainTypes.Card, string>
        {
            public override string Invoke(DomainTypes.Card card)
            {
                return card.id;
            }
        }

        /// <summary>
        /// Turns an optional card into its optional id key; None stays None.
        /// </summary>
        private sealed class MapCardKey : FSharpFunc<FSharpOption<DomainTypes.Card>, FSharpOption<string>>
        {
            private readonly FSharpFunc<DomainTypes.Card, string> mapping;

            public MapCardKey(FSharpFunc<DomainTypes.Card, string> mapping)
            {
                this.mapping = mapping;
            }

            public override FSharpOption<string> Invoke(FSharpOption<DomainTypes.Card> option)
            {
                return OptionModule.Map<DomainTypes.Card, string>(mapping, option);
            }
        }

        /// <summary>
        /// Skips empty slots and displays whose forced flag is set before asking whether the item is
        /// for sale.
        /// </summary>
        private sealed class IsOnSale : FSharpFunc<FSharpOption<DomainTypes.Display>, bool>
        {
            private readonly DomainTypes.Pawnshop pawnshop;

            public IsOnSale(DomainTypes.Pawnshop pawnshop)
            {
                this.pawnshop = pawnshop;
            }

            public override bool Invoke(FSharpOption<DomainTypes.Display> display)
            {
                // None is null, so this check must come before .Value is read.
                if (display != null && !display.Value.forced)
                {
                    return ItemForSale.isForSale(display.Value.inven.item, pawnshop);
                }
                return false;
            }
        }

        /// <summary>
        /// A generic closure that holds the visit's pawnshop and display. Each attempt call
        /// specializes it anew to get a step for the outcome type.
        /// </summary>
        private sealed class FirstOutcome : FSharpTypeFunc
        {
            private readonly DomainTypes.Pawnshop pawnshop;
            private readonly DomainTypes.Display display;

            public FirstOutcome(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
            {
                this.pawnshop = pawnshop;
                this.display = display;
            }

            public override object Specialize<T>()
            {
                return new FirstOutcomeStep<T>(pawnshop, display);
            }
        }

        private sealed class FirstOutcomeStep<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpOption<T>, FSharpFunc<DomainTypes.Pawnshop, FSharpFunc<DomainTypes.Display, FSharpOption<T>>>, FSharpOption<T>>
        {
            private readonly DomainTypes.Pawnshop pawnshop;
            private readonly DomainTypes.Display display;

            public FirstOutcomeStep(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
            {
                this.pawnshop = pawnshop;
                this.display = display;
            }

            public override FSharpOption<T> Invoke(FSharpOption<T> previous, FSharpFunc<DomainTypes.Pawnshop, FSharpFunc<DomainTypes.Display, FSharpOption<T>>> rule)
            {
                if (previous != null)
                {
                    // A Some previous is rewrapped with the same value, so the first result passes
                    // unchanged through every later attempt.
                    return FSharpOption<T>.Some(previous.Value);
                }
                // InvokeFast applies the curried rule to both arguments in one call.
                return FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Display>.InvokeFast<FSharpOption<T>>(rule, pawnshop, display);
            }
        }

        /// <summary>
        /// This adapter and the three below give the static rule methods the curried two-argument
        /// shape that byChance and attempt take.
        /// </summary>
        private sealed class ByConditionRule : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>
        {
            public override FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> Invoke(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
            {
                return byCondition(pawnshop, display);
            }
        }

        private sealed class IfCheapRule : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>
        {
            public override FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> Invoke(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
            {
                return ifCheap(pawnshop, display);
            }
        }

        private sealed class ByCardRule : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>
        {
            public override FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> Invoke(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
            {
                // Fixes byCard's generic parameter to Pawnshop so that it fits the chain.
                return byCard<DomainTypes.Pawnshop>(pawnshop, display);
            }
        }

        private sealed class ByPriceRule : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Display, FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>>>
        {
            public override FSharpOption<Tuple<string, string, DomainTypes.Pawnshop>> Invoke(DomainTypes.Pawnshop pawnshop, DomainTypes.Display display)
            {
                // Used unwrapped as the last rule in shopping.
                return byPrice(pawnshop, display);
            }
        }
    }
}
