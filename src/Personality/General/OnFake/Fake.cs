/*
 * Handles a customer's reaction when the player suggests a card whose id contains "fakeBrand", and
 * exposes the named card and price handlers that this reaction installs on a Haggle. The Haggle
 * flows through onFake, which picks a response by counting the item's fake-brand cards and
 * checking whether the suggested card is true. It then adds or removes named pipes so that later
 * suggestions reach the follow-up handlers below. Every step returns a new Haggle instead of
 * changing the old one, and a null option result means the handler does not apply.
 */
using System;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed.CustomerActions;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.OnFake
{
    public static class Fake
    {
        /// <summary>
        /// Maps a category name to a list of card ids, looked up by the gray card's category in
        /// onFake; a missing key there raises a CoreException.
        /// </summary>
        public static FSharpMap<string, FSharpList<string>> fakeCategory => StartupCode.NoUmbrellasAllowed.Personality.General.OnFake.Fake.fakeCategory;

        /// <summary>
        /// Each of these properties is a pair of a pipe name and a curried handler; onFake passes
        /// the name and handler to Pipe.addCardPipeBefore or Pipe.pushPipe.
        /// </summary>
        public static Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> waitingForEvidencePrice => StartupCode.NoUmbrellasAllowed.Personality.General.OnFake.Fake.waitingForEvidencePrice;

        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onAttemptToCorrect => StartupCode.NoUmbrellasAllowed.Personality.General.OnFake.Fake.onAttemptToCorrect;

        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> onFakeAgain => StartupCode.NoUmbrellasAllowed.Personality.General.OnFake.Fake.onFakeAgain;

        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> waitingForEvidenceCard => StartupCode.NoUmbrellasAllowed.Personality.General.OnFake.Fake.waitingForEvidenceCard;

        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> discussedFake => StartupCode.NoUmbrellasAllowed.Personality.General.OnFake.Fake.discussedFake;

        /// <summary>
        /// Unlike the other pairs, onFake never installs this one.
        /// </summary>
        public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe => StartupCode.NoUmbrellasAllowed.Personality.General.OnFake.Fake.pipe;

        /// <summary>
        /// Always yields a result, so it never lets a price fall through to a later handler.
        /// </summary>
        internal static FSharpOption<DomainTypes.Haggle> askForEvidencePrice(double price, DomainTypes.Haggle h)
        {
            return FSharpOption<DomainTypes.Haggle>.Some(priceSuggested.customerAskForEvidencePrice(price).Invoke(h));
        }

        /// <summary>
        /// Returns true, meaning the customer objects, unless the discussed category is revealed in
        /// the item info, the card is true and the customer already knows that category's card;
        /// with no discussed category in the history it returns false.
        /// </summary>
        internal static bool attemptToCorrectCircumstance(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            FSharpOption<DomainTypes.Card> discussed = HaggleContextCard.findDiscussedCategory(h.history);
            if (discussed == null)
                return false;

            DomainTypes.Card category = discussed.Value;
            // Compares only the category field, so any info card of the same category counts as
            // revealed.
            bool revealed = ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => string.Equals(c.category, category.category)), h.item.info);
            bool isTrue = Infoscreen.isTrueCard(h, card.id);
            bool shown = Infoscreen.has(category.id, h.customer.knownCards);
            return !(shown && revealed && isTrue);
        }

        /// <summary>
        /// The line is spoken before the decline, because customerSay is applied to the incoming
        /// Haggle first.
        /// </summary>
        internal static DomainTypes.Haggle attemptToCorrectAction(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            return Haggle.customerDeclineCard(card, Haggle.customerSay("ToSuggestedWrongFakeGreedy", h));
        }

        /// <summary>
        /// Ignores the Haggle and matches only the exact plain id, not the longer fakeBrand
        /// variants.
        /// </summary>
        internal static bool fakeAgainCircumstance<T>(DomainTypes.Card card, T h)
        {
            return string.Equals(card.id, "green_fakeBrand");
        }

        /// <summary>
        /// Removes the "FakeAgain" pipe after accepting, so the accept-again reaction happens only
        /// once.
        /// </summary>
        internal static DomainTypes.Haggle fakeAgainAction(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            return Pipe.removeCardPipe("FakeAgain", Haggle.customerAcceptCard(card, Haggle.customerSay("FakeBrandAgain", h)));
        }

        /// <summary>
        /// Asks for evidence for the plain "green_fakeBrand" card and for any card without
        /// "fakeBrand" in its id; other fakeBrand variants return None and pass on.
        /// </summary>
        internal static FSharpOption<DomainTypes.Haggle> askForEvidenceCard(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            string name = card.id;
            if (!string.Equals(name, "green_fakeBrand") && name.Contains("fakeBrand"))
                return null;

            return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerAskForEvidence(card).Invoke(h));
        }

        /// <summary>
        /// Same plain-id match as fakeAgainCircumstance.
        /// </summary>
        internal static bool discussedFakeCircumstance<T>(DomainTypes.Card card, T h)
        {
            return string.Equals(card.id, "green_fakeBrand");
        }

        internal static DomainTypes.Haggle discussedFakeAction(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            return Haggle.customerDeclineCard(card, Haggle.customerSay("FakeDiscussed", h));
        }

        /// <summary>
        /// Chooses a response from how many of the item's cards are fake brands: none, exactly one,
        /// or several.
        /// </summary>
        internal static FSharpOption<DomainTypes.Haggle> onFake(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            // Returning null (None) lets a later pipe handle non-fake cards.
            if (!card.id.Contains("fakeBrand"))
                return null;

            DomainTypes.Card gray = ItemFunctions.getGray(h.item);
            FSharpList<DomainTypes.Card> fakes = ListModule.Filter(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => c.id.Contains("fakeBrand")), h.item.cards);

            // The item has no fake-brand card, so any fake claim is wrong and the customer is made
            // mad before rejecting.
            if (fakes.IsEmpty)
            {
                DomainTypes.Haggle mad = expressFeeling.madAtFakeBrand(h);
                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerRejectFake(card).Invoke(mad));
            }

            // An empty tail means exactly one fake-brand card on the item.
            if (fakes.Tail.IsEmpty)
            {
                DomainTypes.Card brand = ItemFunctions.getBrand(h.item);
                // With a single fake, only the plain "green_fakeBrand" claim leads to a deal; any
                // variant is rejected.
                if (!string.Equals(card.id, "green_fakeBrand"))
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerRejectFakeRelavant(card).Invoke(h));

                DomainTypes.Haggle declined = Haggle.customerSay("FakeBrandHalf", Haggle.customerDeclineCard(card, h));
                string brandName = brand.id;
                // The brand id must be at least six characters long, because Substring(6) drops
                // its first six.
                if (brandName.Length < 6)
                    throw new IndexOutOfRangeException();
                // For example, a brand id "green_Acme" drops "green_" and gives
                // "green_fakeBrandHalfAcme".
                string halfName = string.Concat("green_fakeBrandHalf", brandName.Substring(6));
                // Half of the brand's estimate at price 0; an estimate of 80 gives halfPrice 40,
                // which Card.add combines with each later price.
                double halfPrice = brand.estimateFunc.Invoke(0d) / 2d;
                DomainTypes.Card halfCard = new DomainTypes.Card(DomainTypes.CardColor.Green, 3, halfName, "brand", FSharpFunc<double, double>.FromConverter(price => Card.add(halfPrice, price)));

                // Drops the "Fake" pipe so this reaction runs only once, then adds the fake-again
                // and correction handlers before the existing discussed-card and
                // discussed-category pipes.
                DomainTypes.Haggle halved = Pipe.addCardPipeBefore("OnDiscussedCategory", onAttemptToCorrect.Item1, onAttemptToCorrect.Item2,
                    Pipe.addCardPipeBefore("OnDiscussedCard", onFakeAgain.Item1, onFakeAgain.Item2,
                        Pipe.removeCardPipe("Fake", Haggle.customerAddCard(halfCard, declined))));
                return FSharpOption<DomainTypes.Haggle>.Some(halved);
            }

            // With several fakes on the item, a false claim is rejected, and the category list
            // decides which rejection is used.
            if (!Infoscreen.isTrueCard(h, card.id))
            {
                FSharpOption<FSharpList<string>> category = MapModule.TryFind(gray.category, fakeCategory);
                if (category == null)
                    throw new DomainTypes.CoreException("fakeCard found in unhandled category");

                // A card id found in the gray category's list gets the "unrelevant" rejection; any
                // other id gets the "relevant" one.
                if (ListModule.Exists(FSharpFunc<string, bool>.FromConverter(c => string.Equals(c, card.id)), category.Value))
                    return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerRejectFakeUnrelevant(card).Invoke(h));

                return FSharpOption<DomainTypes.Haggle>.Some(cardSuggested.customerRejectFakeRelavant(card).Invoke(h));
            }

            // A true claim ends any pending request for evidence, so both the card and the price
            // "WaitingForEvidence" pipes are removed first.
            DomainTypes.Haggle cleared = Pipe.removePricePipe("WaitingForEvidence", Pipe.removeCardPipe("WaitingForEvidence", h));
            DomainTypes.Haggle result;
            // Each specific proof card is accepted, drops the "Fake" pipe and installs the
            // discussed-fake and correction handlers before "OnDiscussedCategory".
            switch (card.id)
            {
                case "green_fakeBrandSign":
                    result = Pipe.addCardPipeBefore("OnDiscussedCategory", onAttemptToCorrect.Item1, onAttemptToCorrect.Item2,
                        Pipe.addCardPipeBefore("OnDiscussedCategory", discussedFake.Item1, discussedFake.Item2,
                            Pipe.removeCardPipe("Fake", cardSuggested.customerAcceptFakeBrandSign(card).Invoke(cleared))));
                    break;
                case "green_fakeBrandYear":
                    result = Pipe.addCardPipeBefore("OnDiscussedCategory", onAttemptToCorrect.Item1, onAttemptToCorrect.Item2,
                        Pipe.addCardPipeBefore("OnDiscussedCategory", discussedFake.Item1, discussedFake.Item2,
                            Pipe.removeCardPipe("Fake", cardSuggested.customerAcceptFakeBrandYear(card).Invoke(cleared))));
                    break;
                case "green_fakeBrandJewel":
                    result = Pipe.addCardPipeBefore("OnDiscussedCategory", onAttemptToCorrect.Item1, onAttemptToCorrect.Item2,
                        Pipe.addCardPipeBefore("OnDiscussedCategory", discussedFake.Item1, discussedFake.Item2,
                            Pipe.removeCardPipe("Fake", cardSuggested.customerAcceptFakeBrandJewel(card).Invoke(cleared))));
                    break;
                case "green_fakeBrandMaterial":
                    result = Pipe.addCardPipeBefore("OnDiscussedCategory", onAttemptToCorrect.Item1, onAttemptToCorrect.Item2,
                        Pipe.addCardPipeBefore("OnDiscussedCategory", discussedFake.Item1, discussedFake.Item2,
                            Pipe.removeCardPipe("Fake", cardSuggested.customerAcceptFakeBrandMaterial(card).Invoke(cleared))));
                    break;
                case "green_fakeBrandText":
                    result = Pipe.addCardPipeBefore("OnDiscussedCategory", onAttemptToCorrect.Item1, onAttemptToCorrect.Item2,
                        Pipe.addCardPipeBefore("OnDiscussedCategory", discussedFake.Item1, discussedFake.Item2,
                            Pipe.removeCardPipe("Fake", cardSuggested.customerAcceptFakeBrandText(card).Invoke(cleared))));
                    break;
                // The plain claim gives no proof, so the customer aborts and waits for evidence by
                // card or by price.
                case "green_fakeBrand":
                    DomainTypes.Haggle aborted = cardSuggested.customerAbortFakeBrand(card).Invoke(cleared);
                    // The Haggle is rebuilt field by field with only cardPipes changed, so that
                    // the waiting card handler is pushed onto the card pipes.
                    DomainTypes.Haggle waitingCard = new DomainTypes.Haggle(aborted.customerId, aborted.tickCount, aborted.status, aborted.item, aborted.customer, aborted.offer, aborted.playerCards, aborted.history, aborted.dialogue, aborted.onCard, aborted.onPrice,
                        Pipe.pushPipe<DomainTypes.Card, DomainTypes.Haggle>(waitingForEvidenceCard.Item1, waitingForEvidenceCard.Item2, aborted.cardPipes),
                        aborted.pricePipes, aborted.onAccept, aborted.onDecline, aborted.onAcceptAgain, aborted.onDeclineAgain, aborted.tickPipes, aborted.onIdle, aborted.onTool, aborted.onTick, aborted.onHide);
                    // In the same way, only pricePipes changes here, so a price offer also reaches
                    // the evidence request.
                    result = new DomainTypes.Haggle(waitingCard.customerId, waitingCard.tickCount, waitingCard.status, waitingCard.item, waitingCard.customer, waitingCard.offer, waitingCard.playerCards, waitingCard.history, waitingCard.dialogue, waitingCard.onCard, waitingCard.onPrice, waitingCard.cardPipes,
                        Pipe.pushPipe<double, DomainTypes.Haggle>(waitingForEvidencePrice.Item1, waitingForEvidencePrice.Item2, waitingCard.pricePipes),
                        waitingCard.onAccept, waitingCard.onDecline, waitingCard.onAcceptAgain, waitingCard.onDeclineAgain, waitingCard.tickPipes, waitingCard.onIdle, waitingCard.onTool, waitingCard.onTick, waitingCard.onHide);
                    break;
                default:
                    // Any true fakeBrand card id not listed above is an error, not a pass-through.
                    throw new DomainTypes.CoreException("unhandled fakeBrand card exists");
            }

            return FSharpOption<DomainTypes.Haggle>.Some(result);
        }
    }
}
