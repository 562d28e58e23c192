using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using PG = VelmeRix.NoUmbrellasAllowed.Personality.General;
using Xunit;
using static GameLogic.Tests.Shop;
using CardPipe = System.Tuple<string, Microsoft.FSharp.Core.FSharpFunc<VelmeRix.NoUmbrellasAllowed.DomainTypes.Card, Microsoft.FSharp.Core.FSharpFunc<VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, Microsoft.FSharp.Core.FSharpOption<VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>>>;
using HA = VelmeRix.NoUmbrellasAllowed.DomainTypes.HaggleAction;
using Hue = VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes;

namespace GameLogic.Tests
{
    /// <summary>How the customer answers prices, cards, ticks, and Hue's remarks.</summary>
    public class CustomerAnswersTests
    {
        static DomainTypes.Card C(DomainTypes.CardColor col, int tier, string id, string cat, double k) =>
            new DomainTypes.Card(col, tier, id, cat, FSharpFunc<double, double>.FromConverter(p => p + k));

        static readonly DomainTypes.Card watch = Gray("gray_watch", 100);

        static FSharpList<Tuple<int, HA>> H(params HA[] newestFirst) => ListModule.OfSeq(newestFirst.Select(a => Tuple.Create(0, a)));

        /// <summary>A haggle over an item whose true cards are given; the customer knows the known cards.</summary>
        static DomainTypes.Haggle Haggle0(FSharpList<DomainTypes.Card> trueCards, FSharpList<DomainTypes.Card> known, FSharpList<Tuple<int, HA>> history = null,
            DomainTypes.Personality pers = DomainTypes.Personality.WishyWashy, int tick = 0, FSharpList<DomainTypes.Card> second = null) =>
            new DomainTypes.Haggle("c1", tick, DomainTypes.HaggleStatus.Haggling, new DomainTypes.Item("i1", 1, "item", trueCards, second ?? FSharpList<DomainTypes.Card>.Empty),
                new DomainTypes.Character<DomainTypes.Haggle>(known, pers, FSharpList<DomainTypes.CustomerPresentation>.Empty), null, FSharpList<DomainTypes.Card>.Empty,
                history ?? FSharpList<Tuple<int, HA>>.Empty, "", null, null,
                Pipe.initStopper<DomainTypes.Card, DomainTypes.Haggle>(FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>(PG.CardSuggested.Stopper.stopper)),
                Pipe.initStopper<double, DomainTypes.Haggle>(FuncConvert.FromFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>(PG.OnPriceSuggested.Stopper.RespondToSuggestedPrice)),
                null, null, null, null, FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Empty, null, null, null, null);

        static string[] Lines(DomainTypes.Haggle h) =>
            h.customer.presentations.OfType<DomainTypes.CustomerPresentation.CustomerLine>().Select(l => l.Item).ToArray();

        // The customer answers a price the player offers.
        [Fact]
        public void CustomerAnswersAPriceByEstimateAndByTheWishyWashyStages()
        {
            var h = Haggle0(L(watch), L(watch));   // the customer's cards are worth 100
            Assert.True(Pipe.run(90.0, h, h.pricePipes).history.Head.Item2.IsCustomerAcceptDeal);
            Assert.True(Pipe.run(50.0, h, h.pricePipes).history.Head.Item2.IsCustomerDeclinePrice);

            // The WishyWashy stages run in front of the stopper: the first offer of 60 is countered halfway to 100.
            var shop = Create(vars: MapModule.OfArray(new[] { Tuple.Create("Flower.type", "0") }));
            var first = Haggle0(L(watch), L(watch), H(HA.NewPlayerSuggestPrice(60)));
            var tubing = Pipe.setPipes(VelmeRix.NoUmbrellasAllowed.Personality.WishyWashy.PriceSuggest.Pipes.pipes(shop), first.pricePipes);
            Assert.Equal(8, tubing.pipes.Length);
            var countered = Pipe.run(60.0, first, tubing);
            Assert.Equal(80.0, ((HA.CustomerSuggestPrice)countered.history.Head.Item2).Item);
            Assert.Equal(80.0, countered.offer.Value);

            // Flower 1 makes the first offer acceptable from 0.7 of the estimate.
            var flower = Create(vars: MapModule.OfArray(new[] { Tuple.Create("Flower.type", "1") }));
            var first75 = Haggle0(L(watch), L(watch), H(HA.NewPlayerSuggestPrice(75)));
            Assert.True(Pipe.run(75.0, first75, Pipe.setPipes(VelmeRix.NoUmbrellasAllowed.Personality.WishyWashy.PriceSuggest.Pipes.pipes(flower), first75.pricePipes)).history.Head.Item2.IsCustomerAcceptDeal);
            Assert.True(Pipe.run(75.0, first75, tubing).history.Head.Item2.IsCustomerSuggestPrice);
        }

        // The customer answers a card the player shows.
        [Fact]
        public void CustomerAnswersACardThroughThePipesAndTheStopper()
        {
            var brand = C(DomainTypes.CardColor.Green, 3, "green_besch", "brand", 200);
            var scarce = C(DomainTypes.CardColor.Blue, 0, "blue_scarce", "rare", 10);
            var stranger = C(DomainTypes.CardColor.Green, 3, "green_other", "brand", 50);
            var h = Haggle0(L(watch, brand, scarce), L(watch));
            var pipes = new[] { VelmeRix.NoUmbrellasAllowed.Personality.Fixie.CardSuggested.OnBlue.pipe, VelmeRix.NoUmbrellasAllowed.Personality.Fixie.CardSuggested.OnRed.pipe, VelmeRix.NoUmbrellasAllowed.Personality.Fixie.CardSuggested.OnGreen.pipe, PG.OnFake.Fake.pipe };
            var tubing = Pipe.setPipes(ListModule.OfArray(pipes), h.cardPipes);

            // A true card of a category the customer lacks, which raises the price: taken.
            var taken = Pipe.run(brand, h, tubing);
            Assert.True(taken.history.Head.Item2.IsCustomerAcceptCard);
            Assert.Contains("AcceptNewCard", Lines(taken));
            Assert.True(Infoscreen.has("green_besch", taken.customer.knownCards));

            // A wrong card that still brings profit irritates; the customer keeps their cards.
            var wrong = Pipe.run(stranger, h, tubing);
            Assert.True(wrong.history.Head.Item2.IsCustomerDeclineCard);
            Assert.Equal(new[] { "GetIrritatedAtWrongCard" }, Lines(wrong));

            // A true rarity card goes through the blue pipe: the glad answer.
            Assert.Equal(new[] { "AcceptRarityGlad" }, Lines(Pipe.run(scarce, h, tubing)));

            // The customer owns a lower-tier card of the category: the better card is taken; a higher one: declined.
            var low = C(DomainTypes.CardColor.Green, 1, "green_cheap", "brand", 20);
            var high = C(DomainTypes.CardColor.Green, 5, "green_best", "brand", 900);
            Assert.True(PG.CardSuggested.Stopper.stopper(brand, Haggle0(L(watch, brand, low), L(watch, low))).history.Head.Item2.IsCustomerAcceptCard);
            Assert.True(PG.CardSuggested.Stopper.stopper(brand, Haggle0(L(watch, brand, high), L(watch, high))).history.Head.Item2.IsCustomerDeclineCard);

            // A fake-brand claim on an item without a fake: the customer gets mad and rejects it.
            var fake = C(DomainTypes.CardColor.Green, 3, "green_fakeBrand", "brand", 0);
            var rejected = Pipe.run(fake, h, tubing);
            Assert.Equal(new[] { "MadAtFakeBrand", "RejectFake" }, Lines(rejected));
            Assert.True(rejected.history.Head.Item2.IsCustomerDeclineCard);

            // One fake on the item: the generic claim halves the brand and swaps the "Fake" pipe for the follow-ups.
            var withFake = Haggle0(L(watch, brand, fake), L(watch));
            withFake = Pipe.pushCardPipe(PG.OnFake.Fake.pipe.Item1, PG.OnFake.Fake.pipe.Item2, withFake);
            var halved = Pipe.run(fake, withFake, withFake.cardPipes);
            Assert.Equal(new[] { "FakeBrandHalf" }, Lines(halved));
            Assert.True(Infoscreen.has("green_fakeBrandHalfbesch", halved.customer.knownCards));
            Assert.Equal(new[] { "FakeAgain", "AttemptToCorrect" }, halved.cardPipes.pipes.Select(p => p.Item1).ToArray());

            // red_shop_plenty: with two watches in stock a customer whose cards are worth as much gets mad; with fewer the pipe gives no answer.
            var plenty = C(DomainTypes.CardColor.Red, 0, "red_shop_plenty", "shop", 0);
            var stocked = new[] { "w1", "w2" }.Aggregate(Create(), (s, id) => Pawnshop.stockItemBruteWithCustomInfo(50, new DomainTypes.Item(id, 1, "watch", L(watch), FSharpList<DomainTypes.Card>.Empty), FSharpList<string>.Empty, s));
            Assert.Equal(new[] { "RedShopPlentyMad" }, Lines(PG.CardSuggested.OnRed.RedShopPlenty.pipe(false, stocked).Item2.Invoke(plenty).Invoke(h).Value));
            Assert.Null(PG.CardSuggested.OnRed.RedShopPlenty.pipe(false, Create()).Item2.Invoke(plenty).Invoke(h));

            // A condition card with an unknown kind is a mistake the condition pipe refuses.
            var odd = C(DomainTypes.CardColor.Blue, 0, "blue_odd", "condition", 0);
            Assert.Throws<DomainTypes.CoreException>(() => PG.OnBlue.Condition.pipe.Item2.Invoke(odd).Invoke(h));
        }

        [Fact]
        public void PipesAreAskedInOrderAndEditedByName()
        {
            var h = Haggle0(L(watch), L(watch));
            CardPipe P(string id, bool answers) => Tuple.Create(id, FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((c, x) =>
                answers ? FSharpOption<DomainTypes.Haggle>.Some(VelmeRix.NoUmbrellasAllowed.Haggle.customerSay(id, x)) : null));
            var a = P("A", false); var b = P("B", true); var c2 = P("C", true);
            h = Pipe.pushCardPipe(a.Item1, a.Item2, h);
            h = Pipe.pushCardPipe(b.Item1, b.Item2, h);                 // pushed on top: B, A
            h = Pipe.addCardPipeBefore("B", c2.Item1, c2.Item2, h);      // C, B, A
            h = Pipe.addCardPipeBefore("Missing", "D", a.Item2, h);       // an absent anchor puts it last
            Assert.Equal(new[] { "C", "B", "A", "D" }, h.cardPipes.pipes.Select(p => p.Item1).ToArray());
            Assert.Equal(new[] { "C" }, Lines(Pipe.run(watch, h, h.cardPipes)));

            // Replaced in place, removed by name; when no pipe answers, the stopper does.
            h = Pipe.removeCardPipe("C", Pipe.replaceCardPipe("B", a.Item2, h));
            Assert.Equal(new[] { "B", "A", "D" }, h.cardPipes.pipes.Select(p => p.Item1).ToArray());
            var stopped = Pipe.setCardStopper(FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>((c, x) => VelmeRix.NoUmbrellasAllowed.Haggle.customerSay("stop", x)), h);
            Assert.Equal(new[] { "stop" }, Lines(Pipe.run(watch, stopped, stopped.cardPipes)));

            // Price pipes: emptied, the stopper stays.
            var priced = Pipe.emptyPricePipe(stopped);
            Assert.Empty(priced.pricePipes.pipes);
            Assert.True(Pipe.run(90.0, priced, priced.pricePipes).history.Head.Item2.IsCustomerAcceptDeal);
        }

        // Time passes.
        [Fact]
        public void CustomerNagsOnItsTickThenHandsOverToTheNextStage()
        {
            var nag = PG.OnTick.nagging();
            int fired = 0;
            for (int t = 100; t < 160; t++)
            {
                // Haggle.tick moves the haggle to tick t and asks its tick pipes.
                var h = Haggle0(L(watch), L(watch), tick: t - 1);
                h = VelmeRix.NoUmbrellasAllowed.CustomerActions.Tick.replaceTickPipe(nag.Item1, nag.Item2, h);
                var r = VelmeRix.NoUmbrellasAllowed.Haggle.tick(h);
                Assert.Equal(t, r.tickCount);
                if (r.history.IsEmpty) continue;
                fired++;
                Assert.InRange(t, 120, 149);
                Assert.True(r.history.Head.Item2.IsCustomerAskForPriceSuggest);
                Assert.Equal(new[] { "ToSilenceNagging" }, Lines(r));
                Assert.Single(r.tickPipes);                                   // the nagging slot now holds nagging2
                Assert.NotSame(nag.Item2, r.tickPipes.Head.Item2);
            }
            Assert.Equal(1, fired);

            // naggingUpDown: a fixed schedule; nothing while the customer waits for an answer.
            var upDown = PG.OnTick.naggingUpDown.Item2;
            Assert.Equal(new[] { "ToSilenceNagging" }, Lines(upDown.Invoke(Haggle0(L(watch), L(watch), tick: 120)).Value));
            Assert.Null(upDown.Invoke(Haggle0(L(watch), L(watch), tick: 121)));
            Assert.True(upDown.Invoke(Haggle0(L(watch), L(watch), tick: 400)).Value.history.Head.Item2.IsCustomerDeclineDeal);
            var waiting = Haggle0(L(watch), L(watch), H(HA.NewCustomerSuggestPrice(90)), tick: 120 + 0);
            Assert.Null(upDown.Invoke(waiting));

            Assert.Equal(new[] { "ToSilenceNagging" }, Lines(VelmeRix.NoUmbrellasAllowed.CustomerActions.Tick.ToSilenceNagging.Invoke(Haggle0(L(watch), L(watch)))));
        }

        // Hue's comments.
        [Fact]
        public void HueCommentsByPersonalityFlagsAndHistory()
        {
            var shop = Create();
            Assert.Empty(Hue.pipes(shop, DomainTypes.Personality.Fixie, null));
            Assert.Equal(new[] { "HuePlayerInsists", "HueOnChangedSign", "HueCustomerNaggingSeveral" },
                Hue.pipes(shop, DomainTypes.Personality.WishyWashy, null).Select(r => r.Item1).ToArray());
            Assert.DoesNotContain("HueCustomerNaggingSeveral", Hue.pipes(shop, DomainTypes.Personality.Active, null).Select(r => r.Item1));
            Assert.DoesNotContain("HueCustomerNaggingSeveral", Hue.pipes(shop, DomainTypes.Personality.WishyWashy, FSharpOption<DomainTypes.Modifier>.Some(DomainTypes.Modifier.Busy)).Select(r => r.Item1));
            var fakeShop = Create(vars: MapModule.OfArray(new[] { Tuple.Create("firstFake", "true") }));
            Assert.Equal("HueOnFirstFake", Hue.pipes(fakeShop, DomainTypes.Personality.WishyWashy, null).Head.Item1);

            // The third nag: Hue speaks and the customer offers 0.7 of the estimate; the second nag passes.
            var three = Haggle0(L(watch), L(watch), H(HA.CustomerAskForPriceSuggest, HA.CustomerAskForPriceSuggest, HA.CustomerAskForPriceSuggest));
            var r = Hue.hueCustomerNaggingSeveral.Item2.Invoke(three).Value;
            Assert.Equal(new[] { "Hue_customerNaggingSeveral", "SuggestForHue" }, Lines(r));
            Assert.Equal(70.0, r.offer.Value, 6);
            Assert.Null(Hue.hueCustomerNaggingSeveral.Item2.Invoke(Haggle0(L(watch), L(watch), H(HA.CustomerAskForPriceSuggest, HA.CustomerAskForPriceSuggest))));

            // First fake: the one fake on the item is the generic card the customer just declined.
            var fake = C(DomainTypes.CardColor.Green, 3, "green_fakeBrand", "brand", 0);
            var declined = Haggle0(L(watch, fake), L(watch), H(HA.NewCustomerDeclineCard(fake)));
            Assert.Equal(new[] { "Hue_firstFake" }, Lines(Hue.hueOnFirstFake.Item2.Invoke(declined).Value));
            Assert.Null(Hue.hueOnFirstFake.Item2.Invoke(Haggle0(L(watch), L(watch), H(HA.NewCustomerDeclineCard(fake)))));
        }
    }
}
