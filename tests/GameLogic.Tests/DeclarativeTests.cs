/*
 * Exercises the haggle logic's story moments and episode customizers. Each test builds a fresh
 * haggle with H and attaches a moment through DeclarativeLookup or an e* customize call. It then
 * replays player moves as nested calls, which read from the innermost call outwards. Each move
 * returns a new haggle, so results are checked by reading back the customer's presentations and
 * the move history. Helpers turn those presentations into line keys, a give-up flag or the last
 * accepted price, and most price thresholds are relative to the watch's 100.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using Xunit;
using static GameLogic.Tests.Shop;

namespace GameLogic.Tests
{
    public class DeclarativeTests
    {
        /// <summary>
        /// Builds a card of the given colour and category whose estimate function adds k to the
        /// running price, so a k of 20 turns 100 into 120; the second constructor argument is
        /// always 1.
        /// </summary>
        static DomainTypes.Card C(DomainTypes.CardColor col, string id, string cat, double k) =>
            new DomainTypes.Card(col, 1, id, cat, FSharpFunc<double, double>.FromConverter(p => p + k));

        /// <summary>
        /// The watch is H's default true and known card and the vase its default player hand; price
        /// rules such as Choi's doubled estimate are measured against the watch's 100.
        /// </summary>
        static readonly DomainTypes.Card watch = Gray("gray_watch", 100);
        static readonly DomainTypes.Card vase = Gray("gray_vase", 40);

        /// <summary>
        /// A haggle over a watch the customer values at 100; whatever no moment answers reaches the
        /// pipes' stoppers and the default give-up, which say "default" and "defaultGiveUp".
        /// </summary>
        static DomainTypes.Haggle H(FSharpList<DomainTypes.Card> known = null, FSharpList<DomainTypes.Card> player = null, FSharpList<DomainTypes.Card> trueCards = null)
        {
            // Passing trueCards replaces the item's true cards, which the PreAvarice tests use to
            // put value-raising and value-lowering cards on the item.
            var item = new DomainTypes.Item("w1", 1, "watch", trueCards ?? L(watch), FSharpList<DomainTypes.Card>.Empty);
            var customer = new DomainTypes.Character<DomainTypes.Haggle>(known ?? L(watch), DomainTypes.Personality.WishyWashy, FSharpList<DomainTypes.CustomerPresentation>.Empty);
            // Both pipes start with no named entries, so only the stopper answers until a moment
            // or customizer adds its own; that is why unhandled moves in the tests end in a
            // "default" line.
            var cardPipes = new DomainTypes.Tubing<DomainTypes.Card, DomainTypes.Haggle>(FSharpList<Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>>.Empty,
                FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>((c, h) => Haggle.chunk("default", h)));
            var pricePipes = new DomainTypes.Tubing<double, DomainTypes.Haggle>(FSharpList<Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>>.Empty,
                FuncConvert.FromFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>((p, h) => Haggle.chunk("default", h)));
            // The history starts empty and the status is Haggling, so the first move a test makes
            // becomes history.Head and a Fail status can only come from a later move.
            return new DomainTypes.Haggle("c1", 0, DomainTypes.HaggleStatus.Haggling, item, customer, null, player ?? L(vase),
                FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Empty, "dlg", null, null, cardPipes, pricePipes,
                FuncConvert.FromFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>((p, h) => h), FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => Haggle.chunk("defaultGiveUp", h)), null, null,
                FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Empty, null, null, null, null);
        }

        /// <summary>
        /// Looks up a story moment by name and runs it on the haggle, giving back a haggle with
        /// that moment's hooks and pipe entries in place; the name must be registered.
        /// </summary>
        static DomainTypes.Haggle Apply(string moment, DomainTypes.Haggle h) => DeclarativeLookup.HaggleDeclaratives[moment].Invoke(h);
        static DomainTypes.Haggle Price(double p, DomainTypes.Haggle h) => Haggle.playerSuggestPrice(p, h);
        static DomainTypes.Haggle Show(DomainTypes.Card c, DomainTypes.Haggle h) => Haggle.playerSuggestCard(c, h);
        static DomainTypes.Haggle GiveUp(DomainTypes.Haggle h) => Haggle.playerDeclineDeal(h);
        /// <summary>
        /// onAccept is curried, so it is invoked first with the price and then with the haggle it
        /// should act on.
        /// </summary>
        static DomainTypes.Haggle Accept(double p, DomainTypes.Haggle h) => h.onAccept.Invoke(p).Invoke(h);

        /// <summary>
        /// Keeps only CustomerLine presentations and returns their keys oldest first, as the
        /// assertions expect, so Last() is the customer's latest line.
        /// </summary>
        static string[] Lines(DomainTypes.Haggle h) =>
            h.customer.presentations.OfType<DomainTypes.CustomerPresentation.CustomerLine>().Select(l => l.Item).ToArray();
        /// <summary>
        /// True as soon as any presentation is a GiveUpDeal action, regardless of what was said
        /// after it.
        /// </summary>
        static bool GaveUp(DomainTypes.Haggle h) =>
            h.customer.presentations.Any(p => p is DomainTypes.CustomerPresentation.CustomerAction a && a.Item.IsGiveUpDeal);
        /// <summary>
        /// Returns the price of the last AcceptDeal action, or null when the customer never
        /// accepted, because LastOrDefault over double? yields null on an empty sequence.
        /// </summary>
        static double? AcceptedAt(DomainTypes.Haggle h) =>
            h.customer.presentations.OfType<DomainTypes.CustomerPresentation.CustomerAction>().Select(a => a.Item).OfType<DomainTypes.CustomerAction.AcceptDeal>().Select(a => (double?)a.Item).LastOrDefault();

        // Apply story moments by name and make the moves their hooks answer.
        [Fact]
        public void StoryMomentsAppliedByNameAnswerThePlayersMoves()
        {
            // Offers run 150, then 190, then 200; the expected lines pair with them in that order,
            // and afterwards the offer stands at 240.
            var darcy = Price(200, Price(190, Price(150, Apply("D01_1_haggle_darcy", H()))));
            Assert.Equal(new[] { "no", "yes", "e299" }, Lines(darcy));
            Assert.Equal(240.0, darcy.offer.Value);
            Assert.True(GaveUp(darcy));

            var silver = C(DomainTypes.CardColor.Green, "green_silver", "material", 20);
            var kanasian = Apply("kanasian1", H());
            // Silver is shown first, then the vase, then a 40 offer; only silver joins the
            // customer's known cards, while the vase gets "wrong".
            kanasian = Price(40, Show(vase, Show(silver, kanasian)));
            Assert.Equal(new[] { "green_silver", "wrong", "under50first" }, Lines(kanasian));
            Assert.Contains(kanasian.customer.knownCards, c => c.id == "green_silver");
            // Giving up after an offer has been made fails the haggle with the refuse-with-haggle
            // line.
            kanasian = GiveUp(kanasian);
            Assert.Equal(DomainTypes.HaggleStatus.Fail, kanasian.status);
            Assert.Equal("refuseWithHaggle", Lines(kanasian).Last());

            var condition = Apply("D02_firstassess_condition", H());
            // Here giving up after a blue_novalue card leaves the status at Haggling, unlike
            // kanasian above.
            condition = GiveUp(Show(C(DomainTypes.CardColor.Blue, "blue_novalue", "condition", 0), Price(80, condition)));
            Assert.Equal(new[] { "wait", "novalue", "playerGiveUpWithoutDamage" }, Lines(condition));
            Assert.Equal(DomainTypes.HaggleStatus.Haggling, condition.status);

            var beg = Apply("begToBuy2", H());
            // blue_fakesign is shown first and answered by its own id; the art card that follows
            // gets "deny".
            beg = Show(C(DomainTypes.CardColor.Green, "green_art_deceased", "art", 0), Show(C(DomainTypes.CardColor.Blue, "blue_fakesign", "sign", 0), beg));
            Assert.Equal(new[] { "blue_fakesign", "deny" }, Lines(beg));

            // The two pawnshop moments mark the shop once the player kept cards in a finished haggle.
            var done = Haggle.failHaggle(H());
            var shop = Create();
            // The pawnshop moments are curried: first the finished haggle, then the shop state
            // they may update.
            Assert.True(GeneralUtils.getBoolGlobalVar("PreAvarice3Hide", DeclarativeLookup.PawnshopDeclaratives["D20_preAvarice301"].Invoke(done).Invoke(shop)));
            // With an empty player hand, D21 returns the very same shop instance.
            Assert.Same(shop, DeclarativeLookup.PawnshopDeclaratives["D21_preAvarice302"].Invoke(H(player: FSharpList<DomainTypes.Card>.Empty)).Invoke(shop));
            // Every one of the 32 moments is registered by name.
            Assert.Equal(32, DeclarativeLookup.HaggleDeclaratives.Count);
        }

        // The special customers the e* customizers make.
        [Fact]
        public void SpecialCustomersOfTheEpisodes()
        {
            // Offers of 199, 230 and 250 climb through three lines before the customer gives up.
            var offers = e0101e.customize(H());
            offers = Price(250, Price(230, Price(199, offers)));
            Assert.Equal(new[] { "very_low", "good", "good_final" }, Lines(offers));
            Assert.True(GaveUp(offers));
            // Accepting 300 with this customer fails the deal rather than closing it.
            var accepted = Accept(300, e0101e.customize(H()));
            Assert.Equal(DomainTypes.HaggleStatus.Fail, accepted.status);
            Assert.Equal(new[] { "player_accept" }, Lines(accepted));

            // The "hello" said before customizing does not appear in the expected lines; each
            // holds only the handler's key.
            var failing = e10e.customize(Haggle.customerSay("hello", H()));
            Assert.Equal(DomainTypes.HaggleStatus.Fail, Accept(100, failing).status);
            Assert.Equal(new[] { "player_decline" }, Lines(failing.onDecline.Invoke(failing)));
            Assert.Equal(new[] { "player_accept" }, Lines(failing.onAcceptAgain.Invoke(100).Invoke(failing)));
            Assert.Equal(DomainTypes.HaggleStatus.Fail, failing.onDeclineAgain.Invoke(failing).status);

            var slight = C(DomainTypes.CardColor.Blue, "blue_slightdmg", "condition", -10);
            var cowhide = C(DomainTypes.CardColor.Green, "green_besch_cowhide", "material", 30);
            // The slight-damage card gets its episode line, and the vase falls through to the
            // stopper's "default".
            Assert.Equal(new[] { "slightdmg0105", "default" }, Lines(Show(vase, Show(slight, e0103.customize(H())))));

            // e05e takes the cowhide first; the damage shown too early is declined and kept waiting.
            var e05 = Show(slight, Show(cowhide, Show(slight, e05e.customize(H()))));
            // The history is newest first, so it is reversed into chronological order and the
            // player's own suggestions are dropped; what remains are the customer's answers to
            // slight, cowhide and slight.
            Assert.Equal(new[] { "CustomerDeclineCard", "CustomerAcceptCard", "CustomerAcceptCard" },
                e05.history.Reverse().Select(t => t.Item2).Where(a => !a.IsPlayerSuggestCard).Select(a => a.GetType().Name).ToArray());
            Assert.Contains(e05.customer.knownCards, c => c.id == "blue_slightdmg");

            // e0103t: the first price between 50 and 70 becomes the floor of the second.
            Assert.Equal(new[] { "toolow0102" }, Lines(Price(45, e0103t.customize(H()))));
            // A first offer of 70 is already too much, and 45 is below the band; each gets a
            // single line.
            Assert.Equal(new[] { "toomuch010201" }, Lines(Price(70, e0103t.customize(H()))));
            // 55 is the first offer in the 50 to 70 band, so it draws AskForMoreGenerous and
            // becomes the floor; 54 is below it, 71 is above the 70 ceiling, and 70 is accepted at
            // 70.
            var t = Price(55, e0103t.customize(H()));
            Assert.Equal(new[] { "AskForMoreGenerous", "toolow01022" }, Lines(Price(54, t)));
            Assert.Equal(new[] { "AskForMoreGenerous", "toomuch010202" }, Lines(Price(71, t)));
            Assert.Equal(70.0, AcceptedAt(Price(70, t)));
        }

        [Fact]
        public void ThePlayersMovesRunTheHooksTheMomentsSet()
        {
            // Hiding: forVid answers with its line; without a hook the card is just hidden.
            var vid = Haggle.playerHide(vase, Apply("forVid", H(player: L(vase, watch))));
            Assert.Equal(new[] { "onHide" }, Lines(vid));
            Assert.Equal(new[] { "gray_watch" }, vid.playerCards.Select(c => c.id).ToArray());
            // Without a moment, the hide is still recorded as the newest history entry.
            Assert.True(Haggle.playerHide(vase, H()).history.Head.Item2.IsPlayerHideCard);
            // Giving up is recorded, then the moment's handler answers; taking the standing offer runs the accept handler.
            var gaveUp = Haggle.playerDeclineDeal(Apply("driver_after", H()));
            Assert.Equal(new[] { "playerGiveUpWithoutMovement" }, Lines(gaveUp));
            Assert.True(gaveUp.history.Head.Item2.IsPlayerGiveUp);
            // After offers of 190 and then 239, playerAcceptOffer takes the standing offer, which
            // ends with the customer giving up.
            Assert.True(GaveUp(Haggle.playerAcceptOffer(Price(239, Price(190, Apply("D01_1_haggle_darcy", H()))))));
        }

        [Fact]
        public void DarcyChoiAndTumblbugsPriceRules()
        {
            // The tests start from a single 190 offer, because a first offer of 190.0001 already
            // draws "no".
            var darcy = Price(190, Apply("D01_1_haggle_darcy", H()));
            Assert.Equal("no", Lines(Price(190.0001, Apply("D01_1_haggle_darcy", H()))).Single());
            // The follow-up offer picks the last line: 188 gives e229, 195 gives e239 and 239
            // gives e301 without a give-up, while accepting 240 ends in one.
            Assert.Equal("e229", Lines(Price(188, darcy)).Last());
            Assert.Equal("e239", Lines(Price(195, darcy)).Last());
            Assert.Equal("e301", Lines(Price(239, darcy)).Last());
            Assert.False(GaveUp(Price(239, darcy)));
            Assert.True(GaveUp(Accept(240, darcy)));
            // With no move made, tick only advances tickCount by one.
            Assert.Equal(darcy.tickCount + 1, Haggle.tick(darcy).tickCount);

            // Choi: offers of twice the estimate (100) or more are refused for two rounds, then the deal ends.
            var choi = Price(200, Price(250, Apply("D07_choi", H())));
            Assert.Equal(new[] { "p100_1", "p100_2" }, Lines(choi));
            Assert.False(GaveUp(choi));
            choi = Price(300, choi);
            Assert.Equal("p100_3", Lines(choi).Last());
            Assert.True(GaveUp(choi));
            // 45 is accepted outright, 30 draws a remark, and 29 ends the deal.
            Assert.Equal(45.0, AcceptedAt(Price(45, Apply("D07_choi", H()))));
            Assert.Equal(new[] { "p30" }, Lines(Price(30, Apply("D07_choi", H()))));
            Assert.True(GaveUp(Price(29, Apply("D07_choi", H()))));

            // Tumblbugs' price bands by ratio to the estimate; the first low offer only gets a remark.
            Assert.True(GaveUp(Price(50, Price(50, Apply("kanasian2", H())))));
            Assert.Equal(new[] { "under70first" }, Lines(Price(60, Apply("kanasian2", H()))));
            Assert.Equal(60.0, AcceptedAt(Price(60, Price(60, Apply("kanasian2", H())))));
            // kanasian3 accepts 90 at once, and junar1 answers 120 as over the estimate of 100.
            Assert.Equal(90.0, AcceptedAt(Price(90, Apply("kanasian3", H()))));
            Assert.Equal(new[] { "over100" }, Lines(Price(120, Apply("junar1", H()))));
            // Giving up before any offer: with or without a card shown first.
            Assert.Equal("refuseWithoutAppraisal", Lines(GiveUp(Apply("junar2", H()))).Last());
            Assert.Equal("refuseWithAppraisal", Lines(GiveUp(Show(vase, Apply("junar2", H())))).Last());
        }

        [Fact]
        public void CardHooksOfTheArtAndPrivateMoments()
        {
            // Green art cards that add 50 and are named by id, so each hook can tell the pieces
            // apart.
            DomainTypes.Card Art(string id) => C(DomainTypes.CardColor.Green, id, "art", 50);
            // junar3: the artist the customer already knows is taken "again" once, then as a plain accept.
            var junar = Apply("junar3", H(known: L(watch, Art("green_art_artist"))));
            junar = Show(Art("green_art_artist"), Show(Art("green_art_artist"), junar));
            Assert.Equal(new[] { "green_art_artistAgain", "green_art_artistAccept" }, Lines(junar));
            // When the customer does not know the artist, the best piece gets the wrong-artist
            // line and the vase shown after it gets "wrong".
            Assert.Equal(new[] { "green_art_wrongArtist", "wrong" }, Lines(Show(vase, Show(Art("green_art_best"), Apply("junar3", H())))));

            // D08_art_after: two wrong pieces are borne, the third ends the deal; the best piece on the third try.
            var art = Apply("D08_art_after", H());
            // bad and good count as two wrong pieces but do not end the deal; the third piece,
            // worst, does.
            art = Show(Art("green_art_good"), Show(Art("green_art_bad"), art));
            Assert.False(GaveUp(art));
            Assert.True(GaveUp(Show(Art("green_art_worst"), art)));
            // The best piece shown three times answers best, best, then best2.
            var best = Show(Art("green_art_best"), Show(Art("green_art_best"), Show(Art("green_art_best"), Apply("D08_art_after", H()))));
            Assert.Equal(new[] { "best", "best", "best2" }, Lines(best));
            Assert.Equal(new[] { "art" }, Lines(Price(80, Apply("D08_art_after", H()))));
            // Giving up after showing the deceased artist's piece fails the haggle.
            Assert.Equal(DomainTypes.HaggleStatus.Fail, GiveUp(Show(Art("green_art_deceased"), Apply("D08_art_after", H()))).status);

            // D11_private_after: each card is declined once and accepted the second time, pop as well.
            var pop = C(DomainTypes.CardColor.Blue, "blue_pop", "pop", 10);
            var his = C(DomainTypes.CardColor.Blue, "blue_nationalhis", "history", 10);
            // Each card is first declined with hueStop and then accepted with happy, and the
            // second card follows the same pattern.
            var priv = Show(pop, Show(pop, Apply("D11_private_after", H())));
            Assert.Equal(new[] { "hueStop", "happy" }, Lines(priv));
            priv = Show(his, Show(his, priv));
            Assert.Equal(new[] { "hueStop", "happy", "hueStop", "happy" }, Lines(priv));
            Assert.Equal(DomainTypes.HaggleStatus.Fail, GiveUp(priv).status);
            // Prices get "more" twice, and the third falls through to the pipe stopper.
            Assert.Equal(new[] { "more", "more", "default" }, Lines(Price(60, Price(60, Price(60, Apply("D11_private_after", H()))))));

            // D04_year_archae_after: giving up without the poster plays the Mindows line, or the archae line once blue_archae is known.
            var archae = C(DomainTypes.CardColor.Blue, "blue_archae", "history", 10);
            // The give-up line switches once blue_archae is among the customer's known cards.
            Assert.Equal(new[] { "playerGiveUpOnMindows" }, Lines(GiveUp(Apply("D04_year_archae_after", H()))));
            Assert.Equal(new[] { "playerGiveUpWithoutArchae" }, Lines(GiveUp(Apply("D04_year_archae_after", H(known: L(watch, archae))))));
        }

        [Fact]
        public void PipesToolsAndHidesOfTheOtherMoments()
        {
            // PreAvarice: a true card that raises the value is taken twice over; one that lowers it is refused.
            var up = C(DomainTypes.CardColor.Green, "green_gold", "material", 50);
            var up2 = C(DomainTypes.CardColor.Green, "green_box", "box", 20);
            var down = C(DomainTypes.CardColor.Blue, "blue_scratch", "condition", -30);
            var avarice = Apply("D20_preAvarice301", H(trueCards: L(watch, up, up2, down)));
            // up and then up2 are taken, with high1 and high2.
            avarice = Show(up2, Show(up, avarice));
            Assert.Equal(new[] { "high1", "high2" }, Lines(avarice));
            // The value-lowering card is refused, and the refusal heads the history.
            var low = Show(down, Apply("D21_preAvarice302", H(trueCards: L(watch, up, down))));
            Assert.Equal(new[] { "low" }, Lines(low));
            Assert.True(low.history.Head.Item2.IsCustomerDeclineCard);
            // The vase is not one of this item's true cards, so D20 leaves it to the stopper.
            Assert.Equal(new[] { "default" }, Lines(Show(vase, Apply("D20_preAvarice301", H()))));

            // driver_after: prices wait for the movement, which is refused until the screw is used;
            // then it is taken and prices go on to the pipes. Any other tool does nothing.
            var driver = Apply("driver_after", H());
            var movement = C(DomainTypes.CardColor.Green, "green_goodmovement", "movement", 20);
            // Before the screw, a price only gets "price" and the movement card gets "eye".
            Assert.Equal(new[] { "price" }, Lines(Price(90, driver)));
            Assert.Equal(new[] { "eye" }, Lines(Show(movement, driver)));
            // A tool with no handler returns the same haggle instance.
            Assert.Same(driver, Haggle.playerUseTool("hammer", driver));
            // After the screw the movement card is accepted, and the 90 offer then reaches the
            // stopper.
            Assert.Equal(new[] { "accept", "default" }, Lines(Price(90, Show(movement, Haggle.playerUseTool("screw", driver)))));
            Assert.Equal(new[] { "playerGiveUpWithoutMovement" }, Lines(GiveUp(driver)));

            // Hides: Darcy keeps green_vertivo in view; forVid answers two hides, then none.
            var darcy = Apply("D11_privateslot_darcy", H(player: L(vase, Gray("green_vertivo", 0))));
            // Hiding green_vertivo yields None, which reads as null from C#, while hiding the vase
            // leaves green_vertivo as the only player card.
            Assert.Null(darcy.onHide.Value.Invoke(Gray("green_vertivo", 0)).Invoke(darcy));
            Assert.Equal(new[] { "green_vertivo" }, darcy.onHide.Value.Invoke(vase).Invoke(darcy).Value.playerCards.Select(c => c.id).ToArray());
            var vid = Apply("forVid", H(player: L(vase, watch)));
            // Each onHide call here returns Some, so Value unwraps the next haggle; once both
            // cards are hidden the hand is empty and a further hide yields None.
            vid = vid.onHide.Value.Invoke(vase).Invoke(vid).Value;
            vid = vid.onHide.Value.Invoke(watch).Invoke(vid).Value;
            Assert.Empty(vid.playerCards);
            Assert.Null(vid.onHide.Value.Invoke(watch).Invoke(vid));
            // The two hides said onHide and onHide2, and an offer of 110 adds on110.
            Assert.Equal(new[] { "onHide", "onHide2", "on110" }, Lines(Price(110, vid)));
        }
    }
}
