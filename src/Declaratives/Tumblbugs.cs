/*
 * Defines the haggle behaviour for several customers as plain functions over DomainTypes.Haggle
 * values. priceA turns the ratio from EvaluatePrice.ratioOf into an accept or decline of the
 * offered price, and onDecline picks a refusal text from the history. The card helpers each test
 * one card id or category and return either a changed haggle or null, the runtime form of F#'s
 * None. orElse chains these helpers through op_BarMinusGreater. Each customer function
 * (kanasian1–3, junar12, junar3) builds a price handler and a card handler, then passes the haggle
 * through onPlayerSuggestPriceHook, onPlayerSuggestCardHook and onPlayerDeclineDeal in that order,
 * each step taking the previous step's result.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Converters;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
    public static partial class Tumblbugs
    {
        /// <summary>
        /// The result depends on the ratio band and, in the two lower bands, on
        /// HaggleContextPrice.isFirstTimePlayerOffered over the history. Example: a ratio of 0.6 on
        /// a repeat offer skips the first branch because 0.6 &gt; 0.5, enters the second, and
        /// accepts with chunk under70second. The same ratio on a first offer declines with
        /// under70first.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> priceA(double price, DomainTypes.Haggle haggle)
        {
            // The ratio is computed against the customer's knownCards, so the same price can land
            // in different bands for different knownCards lists.
            var mod = EvaluatePrice.ratioOf(price, haggle.customer.knownCards);

            FSharpOption<DomainTypes.Haggle> result;

            // Bands include their upper bound: exactly 0.5 lands here, exactly 0.7 in the next
            // band, and exactly 1.0 in the fair band. A NaN ratio fails every comparison and falls
            // through to the over100 branch.
            if (mod <= 0.5)
            {
                // only n sold for x, x expensive
                if (HaggleContextPrice.isFirstTimePlayerOffered(haggle.history))
                {
                    // remark
                    result = FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclinePrice(price, Haggle.chunk("under50first", haggle)));
                }
                else
                {
                    // urge player
                    result = FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerDeclinePrice(price, Haggle.chunk("under50second", haggle))));
                }
            }
            else if (mod <= 0.7)
            {
                // only n sold for x, x a tad expensive
                if (HaggleContextPrice.isFirstTimePlayerOffered(haggle.history))
                {
                    // remark
                    result = FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclinePrice(price, Haggle.chunk("under70first", haggle)));
                }
                else
                {
                    // On a repeat offer in the 0.5–0.7 band the price is accepted. A repeat offer
                    // at or under 0.5 instead declines the whole deal, with customerDeclineDeal
                    // wrapped around the price decline.
                    result = FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptPrice(price, Haggle.chunk("under70second", haggle)));
                }
            }
            else if (mod <= 1.0) // fair
            {

                // Above 0.7 both remaining bands accept whatever the offer history; they differ
                // only in the chunk key, under100 or over100.
                result = FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptPrice(price, Haggle.chunk("under100", haggle)));
            }
            else
            {
                result = FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptPrice(price, Haggle.chunk("over100", haggle)));
            }

            // result is assigned on every branch, so this method never yields None.
            return result;
        }

        /// <summary>
        /// The checks run in order. Any recorded price offer (timePlayerOffered non-zero) takes
        /// precedence over card suggestions. Only when there is no price offer does the length of
        /// cardsSuggests choose between refuseWithoutAppraisal (empty list) and
        /// refuseWithAppraisal. Every branch ends in failHaggle.
        /// </summary>
        public static DomainTypes.Haggle onDecline(DomainTypes.Haggle h)
        {
            return HaggleContextPrice.timePlayerOffered(h.history) != 0
                ? Haggle.failHaggle(Haggle.chunk("refuseWithHaggle", h))
                : ListModule.Length(HaggleContextCard.cardsSuggests<int>(h.history)) == 0
                    ? Haggle.failHaggle(Haggle.chunk("refuseWithoutAppraisal", h))
                    : Haggle.failHaggle(Haggle.chunk("refuseWithAppraisal", h));
        }

        /// <summary>
        /// Compares card.id with cardID using string.Equals, which is ordinal and case-sensitive.
        /// On a match the card is accepted with the chunk named by text; otherwise the method
        /// returns null, meaning None.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> onTrueCard(
           string cardID, string text, DomainTypes.Card card, DomainTypes.Haggle h)
        {
            if (string.Equals(card.id, cardID))
            {
                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptCard(card, Haggle.chunk(text, h)));
            }

            return null;
        }
        /// <summary>
        /// Works like onTrueCard but declines the matched card. cardID and text are separate, so
        /// several ids can share one decline text; for example, green_art_bad and green_art_worst
        /// both use green_art_wrong in junar12 and junar3.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> onFalseCard(
           string cardID, string text, DomainTypes.Card card, DomainTypes.Haggle h)
        {
            if (string.Equals(card.id, cardID))
            {
                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(card, Haggle.chunk(text, h)));
            }

            return null;
        }

        public static FSharpOption<DomainTypes.Haggle> declineOnce(
            string cardID, string declineText, string acceptText, DomainTypes.Card card, DomainTypes.Haggle h)
        {
            if (string.Equals(card.id, cardID))
            {
                // For the matching id, HaggleContextCard.isSuggestedCard over the history decides
                // the answer: when it holds, the card is accepted with acceptText, otherwise it is
                // declined with declineText. Ids that do not match yield null.
                return HaggleContextCard.isSuggestedCard(h.history)
                    ? FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptCard(card, Haggle.chunk(acceptText, h)))
                    : FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(card, Haggle.chunk(declineText, h)));
            }

            return null;
        }

        public static FSharpOption<DomainTypes.Haggle> wrongCondition(
            DomainTypes.Card card, DomainTypes.Haggle h)
        {
            // No specific id is checked here. Any card whose category is exactly "condition" and
            // for which Infoscreen.isTrueCard is false in this haggle qualifies.
            if ((string.Equals(card.category, "condition")
                && !Infoscreen.isTrueCard(h, card.id)))
            {
                // Only the wrongCondition chunk is applied; neither customerAcceptCard nor
                // customerDeclineCard is called. Cards of other categories, and condition cards
                // that are true, give null.
                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("wrongCondition", h));
            }

            return null;
        }

        /// <summary>
        /// Converts two System.Converter delegates into F# functions and returns a delegate that
        /// passes both, together with the haggle, to op_BarMinusGreater. Callers nest this helper
        /// to the left: orElse(orElse(a, b), c) passes a as the innermost first argument, so the
        /// first-listed handler always comes first in the combined order.
        /// </summary>
        private static Converter<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> orElse(
            Converter<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f,
            Converter<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> g)
        {
            var first = FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(f);
            var second = FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(g);
            // first and second are built once per orElse call and reused on every invocation of
            // the returned delegate.
            return h => op_BarMinusGreater<DomainTypes.Haggle, DomainTypes.Haggle>(first, second, h);
        }

        /// <summary>
        /// Price offers go to priceA. A suggested card is accepted when it is green_silver or
        /// blue_slightdmg, each using its own id as the chunk key, and wrong is the last handler in
        /// the chain.
        /// </summary>
        public static DomainTypes.Haggle kanasian1(DomainTypes.Haggle h)
        {
            // a is curried with the price first and the haggle second, the FSharpFunc<double,
            // FSharpFunc<Haggle, ...>> shape that onPlayerSuggestPriceHook takes.
            FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> a = FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(
                price => FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(haggle => priceA(price, haggle)));

            // b is curried by card: each card produces a fresh orElse chain that closes over that
            // card.
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> b = FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(card =>
                FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(
                    orElse(
                        orElse(
                            h1 => onTrueCard("green_silver", "green_silver", card, h1),
                            h1 => onTrueCard("blue_slightdmg", "blue_slightdmg", card, h1)),
                        h1 => wrong(card, h1))));
            // The price hook's result d feeds the card hook, and the card hook's result feeds the
            // decline hook with onDecline. Reordering these calls changes which hook sees which
            // intermediate haggle.
            var d = Haggle.onPlayerSuggestPriceHook(a, h);
            return Haggle.onPlayerDeclineDeal(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h1 => onDecline(h1)), Haggle.onPlayerSuggestCardHook(b, d));
        }

        /// <summary>
        /// Same pipeline as kanasian1; only the accepted ids differ, here green_cotton and
        /// blue_junkpotential.
        /// </summary>
        public static DomainTypes.Haggle kanasian2(DomainTypes.Haggle h)
        {
            var a = FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(
                price => FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(haggle => priceA(price, haggle)));

            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> b = FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(card =>
                FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(
                    orElse(
                        orElse(
                            h1 => onTrueCard("green_cotton", "green_cotton", card, h1),
                            h1 => onTrueCard("blue_junkpotential", "blue_junkpotential", card, h1)),
                        h1 => wrong(card, h1))));
            var d = Haggle.onPlayerSuggestPriceHook(a, h);
            return Haggle.onPlayerDeclineDeal(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h1 => onDecline(h1)), Haggle.onPlayerSuggestCardHook(b, d));

        }

        /// <summary>
        /// Same pipeline as kanasian1, accepting green_glass and blue_perfect.
        /// </summary>
        public static DomainTypes.Haggle kanasian3(DomainTypes.Haggle h)
        {
            var a = FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(
                price => FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(haggle => priceA(price, haggle)));

            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> b = FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(card =>
                FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(
                    orElse(
                        orElse(
                            h1 => onTrueCard("green_glass", "green_glass", card, h1),
                            h1 => onTrueCard("blue_perfect", "blue_perfect", card, h1)),
                        h1 => wrong(card, h1))));
            var d = Haggle.onPlayerSuggestPriceHook(a, h);
            return Haggle.onPlayerDeclineDeal(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h1 => onDecline(h1)), Haggle.onPlayerSuggestCardHook(b, d));
        }

        /// <summary>
        /// Same price and decline handling as the kanasian functions, with a longer card chain that
        /// mixes accepts, declines, a category check and declineOnce.
        /// </summary>
        public static DomainTypes.Haggle junar12(DomainTypes.Haggle h)
        {
            var a = FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(
                price => FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(haggle => priceA(price, haggle)));

            // Chain order as listed: blue_perfect accepted, then wrongCondition, green_art_good
            // accepted, green_art_bad and green_art_worst declined with green_art_wrong,
            // green_art_deceased and green_art_best declined with green_art_wrongArtist,
            // blue_fakesign accepted, blue_artist declined, green_art_artist through declineOnce,
            // and finally wrong. blue_perfect sits ahead of the category check.
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> b = FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(card =>
                FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(
                    orElse(
                        orElse(
                            orElse(
                                orElse(
                                    orElse(
                                        orElse(
                                            orElse(
                                                orElse(
                                                    orElse(
                                                        orElse(
                                                            h1 => onTrueCard("blue_perfect", "blue_perfect", card, h1),
                                                            h1 => wrongCondition(card, h1)),
                                                        h1 => onTrueCard("green_art_good", "green_art_good", card, h1)),
                                                    h1 => onFalseCard("green_art_bad", "green_art_wrong", card, h1)),
                                                h1 => onFalseCard("green_art_worst", "green_art_wrong", card, h1)),
                                            h1 => onFalseCard("green_art_deceased", "green_art_wrongArtist", card, h1)),
                                        h1 => onFalseCard("green_art_best", "green_art_wrongArtist", card, h1)),
                                    h1 => onTrueCard("blue_fakesign", "blue_fakesign", card, h1)),
                                h1 => onFalseCard("blue_artist", "blue_artist", card, h1)),
                            h1 => declineOnce("green_art_artist", "green_art_artistDecline", "green_art_artistAccept", card, h1)),
                        h1 => wrong(card, h1))));
            var d = Haggle.onPlayerSuggestPriceHook(a, h);
            return Haggle.onPlayerDeclineDeal(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h1 => onDecline(h1)), Haggle.onPlayerSuggestCardHook(b, d));
        }

        /// <summary>
        /// Differs from junar12 only in how green_art_artist is handled. A dedicated check, chh,
        /// sits right after wrongCondition. The later fallback for that id is a plain accept with
        /// green_art_artistAccept instead of declineOnce.
        /// </summary>
        public static DomainTypes.Haggle junar3(DomainTypes.Haggle h)
        {
            var a = FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(
                price => FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(haggle => priceA(price, haggle)));
            // chh is curried by card, then by haggle. It returns Some only for the case tested
            // below, and null otherwise.
            var chh = FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(
                card => FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(
                    haggle_ =>
                    {
                        // All three must hold: the card id is green_art_artist, the known cards of
                        // haggle_ contain green_art_artist, and the history of the h passed to
                        // junar3 does not satisfy isSuggestedCard. The accept then uses the
                        // green_art_artistAgain chunk.
                        if (string.Equals(card.id, "green_art_artist")
                                && Infoscreen.has("green_art_artist", haggle_.customer.knownCards)
                                && !HaggleContextCard.isSuggestedCard(h.history))
                        {
                            return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptCard(card, Haggle.chunk("green_art_artistAgain", haggle_)));
                        }
                        return null;

                    }));

            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> b = FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.FromConverter(card =>
            {
                // artistAgain is built once per suggested card, before the chain, and is then used
                // as the third handler inside it.
                var artistAgain = chh.Invoke(card);
                return FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(
                    orElse(
                        orElse(
                            orElse(
                                orElse(
                                    orElse(
                                        orElse(
                                            orElse(
                                                orElse(
                                                    orElse(
                                                        orElse(
                                                            orElse(
                                                                h1 => onTrueCard(
                                                                    "blue_perfect",
                                                                    "blue_perfect",
                                                                    card,
                                                                    h1),
                                                                h1 => wrongCondition(
                                                                    card,
                                                                    h1)),
                                                            h1 => artistAgain.Invoke(h1)),
                                                        h1 => onTrueCard(
                                                            "green_art_good",
                                                            "green_art_good",
                                                            card,
                                                            h1)),
                                                    h1 => onFalseCard(
                                                        "green_art_bad",
                                                        "green_art_wrong",
                                                        card,
                                                        h1)),
                                                h1 => onFalseCard(
                                                    "green_art_worst",
                                                    "green_art_wrong",
                                                    card,
                                                    h1)),
                                            h1 => onFalseCard(
                                                "green_art_deceased",
                                                "green_art_wrongArtist",
                                                card,
                                                h1)),
                                        h1 => onFalseCard(
                                            "green_art_best",
                                            "green_art_wrongArtist",
                                            card,
                                            h1)),
                                    h1 => onTrueCard(
                                        "blue_fakesign",
                                        "blue_fakesign",
                                        card,
                                        h1)),
                                h1 => onFalseCard(
                                    "blue_artist",
                                    "blue_artist",
                                    card,
                                    h1)),
                            h1 => onTrueCard(
                                "green_art_artist",
                                "green_art_artistAccept",
                                card,
                                h1)),
                        h1 => wrong(card, h1)));
            });
            // The haggle passes through the same hook order as in the other customer functions:
            // price hook, then card hook, then decline hook.
            var d = Haggle.onPlayerSuggestPriceHook(a, h);
            return Haggle.onPlayerDeclineDeal(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h1 => onDecline(h1)), Haggle.onPlayerSuggestCardHook(b, d));
        }
    }
}
