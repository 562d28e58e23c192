/*
 * Drives the game library's haggle logic from C# and checks what its readers, presentations and
 * shop flags report afterwards. H builds a bare haggle in the Haggling state. Player records a
 * player move in the history. Played adds the personality pipes and the accept and decline
 * handlers. Offer feeds prices through playerSuggestPrice. Every library call returns a new
 * immutable record, so each test threads its results along and shares nothing with the others. The
 * history is an F# list with the newest entry at its head, so the order of calls inside a test
 * decides what the readers see.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using VelmeRix.NoUmbrellasAllowed.HaggleContext;
using Xunit;
using static GameLogic.Tests.Shop;

namespace GameLogic.Tests
{
    public class HaggleTests
    {
        /// <summary>
        /// The card's estimate function adds k to the price it is given: k = 50 turns 100 into 150,
        /// and a negative k such as -10 lowers it.
        /// </summary>
        static DomainTypes.Card C(DomainTypes.CardColor col, int tier, string id, string cat, double k) =>
            new DomainTypes.Card(col, tier, id, cat, FSharpFunc<double, double>.FromConverter(p => p + k));

        /// <summary>
        /// Adds 100, so a customer who knows only this card estimates the item at 100, the figure
        /// several tests below rely on.
        /// </summary>
        static readonly DomainTypes.Card watch = Gray("gray_watch", 100);
        /// <summary>
        /// The genuine brand card, and the only brand card on the item H builds; it adds 50, so
        /// watch plus brand comes to 150.
        /// </summary>
        static readonly DomainTypes.Card brand = C(DomainTypes.CardColor.Green, 1, "green_besch", "brand", 50);
        /// <summary>
        /// Shares the "brand" category with brand but is not on the item, which is why
        /// suggestedFalseCards reports it and accepting brand pushes it out of the customer's
        /// cards.
        /// </summary>
        static readonly DomainTypes.Card wrong = C(DomainTypes.CardColor.Green, 1, "green_oz", "brand", 80);
        /// <summary>
        /// A condition card that lowers the estimate by 10; the info-screen test passes it through
        /// generateInfo.
        /// </summary>
        static readonly DomainTypes.Card slight = C(DomainTypes.CardColor.Blue, 0, "blue_slightdmg", "condition", -10);

        /// <summary>
        /// Item w1 holds watch and brand, plus a zero-value fake brand when fake is set. The
        /// customer knows known (default: watch only) and the player holds player (default: brand
        /// and wrong). The pipe and handler slots are null, so calls that need them only work once
        /// Played has filled them.
        /// </summary>
        static DomainTypes.Haggle H(DomainTypes.Personality who = DomainTypes.Personality.WishyWashy, FSharpList<DomainTypes.Card> known = null, FSharpList<DomainTypes.Card> player = null, bool fake = false)
        {
            // The fake card goes last so tests can take it back with Last().
            var cards = fake ? L(watch, brand, C(DomainTypes.CardColor.Green, 1, "green_fakeBrand", "brand", 0)) : L(watch, brand);
            var item = new DomainTypes.Item("w1", 1, "watch", cards, FSharpList<DomainTypes.Card>.Empty);
            // Null stands for an omitted argument, so an explicitly passed empty list is kept as
            // it is.
            var customer = new DomainTypes.Character<DomainTypes.Haggle>(known ?? L(watch), who, FSharpList<DomainTypes.CustomerPresentation>.Empty);
            // The "dlg" dialogue reappears later in the shop's Bought record.
            return new DomainTypes.Haggle("c1", 0, DomainTypes.HaggleStatus.Haggling, item, customer, null, player ?? L(brand, wrong),
                FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Empty, "dlg", null, null, null, null, null, null, null, null,
                FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Empty, null, null, null, null);
        }

        // The caller records the player's own moves in the history, as the readers expect.
        static DomainTypes.Haggle Player(DomainTypes.HaggleAction a, DomainTypes.Haggle h, int tick = 0) =>
            new DomainTypes.Haggle(h.customerId, tick, h.status, h.item, h.customer, h.offer, h.playerCards, FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Cons(Tuple.Create(tick, a), h.history), h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        static FSharpMap<string, string> Vars(params (string, string)[] kv) => MapModule.OfArray(kv.Select(x => Tuple.Create(x.Item1, x.Item2)).ToArray());

        /// <summary>
        /// Keeps only CustomerLine presentations, in queue order, and drops price suggests and
        /// actions, so tests compare spoken lines alone.
        /// </summary>
        static string[] Lines(DomainTypes.Haggle h) =>
            h.customer.presentations.OfType<DomainTypes.CustomerPresentation.CustomerLine>().Select(l => l.Item).ToArray();

        // A haggle's state moves and what the readers see afterwards.
        [Fact]
        public void StateMovesAreSeenByTheReaders()
        {
            var h = Haggle.customerSay("Hello", H());
            h = Haggle.customerDeclinePrice(50, Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(50), h, 10));
            h = Haggle.customerSuggestPrice(90, "AskForAll", h);
            h = Haggle.customerAcceptCard(brand, Player(DomainTypes.HaggleAction.NewPlayerSuggestCard(brand), h, 20));
            h = Haggle.customerDeclineCard(wrong, Player(DomainTypes.HaggleAction.NewPlayerSuggestCard(wrong), h, 30));
            h = Haggle.customerAskForPriceSuggest(h);
            h = Haggle.customerDeclineDeal(h);

            Assert.True(h.history.Head.Item2.IsCustomerDeclineDeal);
            // Customer entries carry the haggle's current tick, which the last Player call set to
            // 30.
            Assert.Equal(30, h.history.Head.Item1);
            Assert.Equal(90.0, h.offer.Value);
            // Only one player price offer was made; card suggestions are not counted.
            Assert.Equal(1, HaggleContextPrice.timePlayerOffered(h.history));
            // Two price offers went between the sides: the player's 50 and the customer's 90.
            Assert.Equal(2, HaggleContextPrice.timeOfferedEachOther<int>(h.history));
            // The single ask for a price suggestion is the one nag counted.
            Assert.Equal(1, HaggleContextPrice.numCustomerNagging(h.history));
            // The card suggestions made later do not displace the last price suggestion, so it is
            // still 50.
            Assert.Equal(50.0, HaggleContextPrice.getLastPlayerSuggest(h.history).Value);
            Assert.True(HaggleContextPrice.isFirstTimePlayerOffered(h.history));
            Assert.Equal(new[] { 90.0 }, HaggleContextPrice.customerPriceOffers(h.history).ToArray());
            // Newest first: wrong was suggested after brand.
            Assert.Equal(new[] { "green_oz", "green_besch" }, HaggleContextCard.suggestedCards(h.history).Select(c => c.id).ToArray());
            Assert.Equal(2, HaggleContextCard.cardsSuggests<int>(h.history).Length);
            // Only the suggested card that is not on the item counts as false.
            Assert.Equal(new[] { "green_oz" }, HaggleContextCard.suggestedFalseCards(h).Select(c => c.id).ToArray());
            // After accepting brand, the customer knows both of the item's cards, so the
            // proportion is 1.0 and no card is missing.
            Assert.Equal(1.0, EvaluateInfo.appraiseProportion(h));
            Assert.Equal(0, EvaluateInfo.numMissingCard(h));

            // Presentations come out in the order they were made.
            var c = h.customer;
            // The queue pops from the oldest end: "Hello" was said first.
            Assert.True(CustomerPresentations.isCustomerLine(c.presentations.Head, "Hello"));
            c = Customer.popPresentation(c);
            // customerSuggestPrice queues its line ahead of its price suggest.
            Assert.True(CustomerPresentations.isCustomerLine(c.presentations.Head, "AskForAll"));
            c = Customer.popPresentation(c);
            Assert.True(CustomerPresentations.isPriceSuggest(c.presentations.Head));
            Assert.Equal(90.0, CustomerPresentations.getSuggestedPrice(c.presentations.Head));
            // A suggest that carries only a price reports the card as the string "false".
            Assert.Equal("false", CustomerPresentations.getSuggestedCard(c.presentations.Head));
            c = Customer.popPresentation(c);
            // The give-up follows the price suggest directly, so the card replies, the price
            // decline and the ask for a price queued nothing.
            Assert.True(c.presentations.Head is DomainTypes.CustomerPresentation.CustomerAction a && a.Item.IsGiveUpDeal);
            // This fourth pop empties the queue.
            c = Customer.popPresentation(c);
            // Popping an empty queue is harmless: the same customer comes back.
            Assert.Same(c, Customer.popPresentation(c));

            // Of the two pipes checked, only GoingToAccept counts as going to accept.
            Assert.True(Tick.goingToAccept(DomainTypes.TickPipe.GoingToAccept));
            Assert.False(Tick.goingToAccept(DomainTypes.TickPipe.Nagging));
        }

        [Fact]
        public void CardAcceptedByTheCustomerEndsThePriceRoundAndClearContextEmptiesTheHistory()
        {
            // Player 40, customer 120, then player 60: a player offer made in answer to a customer
            // offer counts as a counter suggest.
            var h = Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(40), H());
            h = Haggle.customerSuggestPrice(120, "", h);
            h = Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(60), h);
            Assert.True(HaggleContextPrice.isCounterSuggestFromPlayer(h.history));
            Assert.Equal(1, HaggleContextPrice.countCustomerCounterSuggest(h.history));

            // Accepting a card changes the customer's price, so earlier offers no longer pair up.
            var after = Haggle.customerAcceptCard(brand, h);
            Assert.False(HaggleContextPrice.isCounterSuggestFromPlayer(after.history));
            // Replaying 40, 120 and 60 after the accepted card makes it true again, so only offers
            // newer than the accept are paired.
            Assert.True(HaggleContextPrice.isCounterSuggestFromPlayer(Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(60), Haggle.customerSuggestPrice(120, "", Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(40), after))).history));

            // clearContext empties the history. On an empty history the readers give 0, null
            // (None) and false.
            var cleared = Haggle.clearContext(h);
            Assert.True(cleared.history.IsEmpty);
            Assert.Equal(0, HaggleContextPrice.timePlayerOffered(cleared.history));
            Assert.Null(HaggleContextPrice.getLastPlayerSuggest(cleared.history));
            Assert.False(HaggleContextPrice.isFirstTimePlayerOffered(cleared.history));
        }

        [Fact]
        public void OfferedPricesRunOldestFirstSoCompromiseRateIsPositiveWhenTheCustomerComesDown()
        {
            var h = H(known: L(watch));
            // The customer makes three offers, so the newest, 140, sits at the history head.
            foreach (var p in new[] { 200.0, 160.0, 140.0 })
                h = Haggle.customerSuggestPrice(p, "", h);
            // offeredPrices turns the history around, so the oldest offer comes first.
            Assert.Equal(new[] { 200.0, 160.0, 140.0 }, HaggleContextPrice.offeredPrices<int>(h.history).ToArray());
            // Estimate of the examined cards is 100: rates 2.0, 1.6, 1.4 step down by 0.4 and 0.2.
            Assert.Equal(0.3, EvaluatePrice.compromiseRate(h), 6);
            // Against an estimate of 100, 160 is above 1.5 × 100 = 150 but not above 1.6 × 100 =
            // 160, so the test is strict. Likewise 49 is below 0.5 × 100 but 50 is not.
            Assert.True(EvaluatePrice.isAbove(1.5, 160, L(watch)));
            Assert.False(EvaluatePrice.isAbove(1.6, 160, L(watch)));
            Assert.True(EvaluatePrice.isBelow(0.5, 49, L(watch)));
            Assert.False(EvaluatePrice.isBelow(0.5, 50, L(watch)));
        }

        [Fact]
        public void CardsAcceptedReplaceTheirCategoryAddedCardsDoNotAndHiddenCardsLeaveThePlayer()
        {
            // watch and wrong are both known; wrong sits in the brand category.
            var h = H(known: L(watch, wrong));
            // Accepting brand drops wrong, the known card of the same category, which leaves watch
            // and besch.
            Assert.Equal(new[] { "gray_watch", "green_besch" }, Haggle.customerAcceptCard(brand, h).customer.knownCards.Select(c => c.id).OrderBy(x => x).ToArray());
            var added = Haggle.customerAddCard(brand, h);
            // customerAddCard keeps wrong beside brand: three cards.
            Assert.Equal(3, added.customer.knownCards.Length);

            // Hiding takes the card out of the player's hand and logs PlayerHideCard.
            var hidden = Haggle.playerHideCard(wrong, h);
            Assert.Equal(new[] { "green_besch" }, hidden.playerCards.Select(c => c.id).ToArray());
            Assert.True(hidden.history.Head.Item2.IsPlayerHideCard);

            // failHaggle sets the Fail status but adds no history entry: the head is still the
            // give-up.
            var failed = Haggle.failHaggle(Haggle.playerGiveUpHaggle(h));
            Assert.True(failed.status.IsFail);
            Assert.True(Haggle.failed(failed));
            Assert.True(failed.history.Head.Item2.IsPlayerGiveUp);

            // Accepting a price logs AcceptDeal, marks the haggle Sold and queues an AcceptDeal
            // action with the price, 75.
            var accepted = Haggle.customerAcceptPrice(75, h);
            Assert.True(accepted.history.Head.Item2.IsCustomerAcceptDeal);
            Assert.True(accepted.status.IsSold);
            Assert.False(Haggle.failed(accepted));
            Assert.True(accepted.customer.presentations.Head is DomainTypes.CustomerPresentation.CustomerAction ca && ca.Item is DomainTypes.CustomerAction.AcceptDeal d && d.Item == 75);
            // hueSay queues the key as an ordinary customer line.
            Assert.Equal(new[] { "Hue_firstFake" }, Lines(Haggle.hueSay("Hue_firstFake", h)));
        }

        // Pick a modifier for a haggle and apply it.
        [Fact]
        public void SelectAndApplyAModifier()
        {
            // The only flag set is addedCustomerToday.
            var p = Create(vars: Vars(("Modifier.addedCustomerToday", "true")));
            // The same answer must come back on all 20 calls, not just on one.
            for (int i = 0; i < 20; i++)
                Assert.Equal(DomainTypes.Modifier.AddedCustomerToday, Modifier.selectModifier(H(DomainTypes.Personality.Active), p).Value);
            // haggleModifiers is curried: modifier, then shop, then haggle, and it gives an
            // optional haggle.
            var m = Modifier.selectModifier(H(), p).Value;
            var applied = Modifier.haggleModifiers(m).Invoke(p).Invoke(H());
            Assert.Equal(new[] { "AddedCustomerToday" }, Lines(applied.Value));
            Assert.Equal(new[] { "Busy" }, Lines(Modifier.haggleModifiers(DomainTypes.Modifier.Busy).Invoke(p).Invoke(H()).Value));
            Assert.Equal(new[] { "FrustratedReported" }, Lines(Modifier.haggleModifiers(DomainTypes.Modifier.FrustratedReported).Invoke(p).Invoke(H()).Value));
            // Fixie never gets a modifier, and DarcyFriend changes nothing.
            Assert.Null(Modifier.selectModifier(H(DomainTypes.Personality.Fixie), p));
            Assert.Null(Modifier.haggleModifiers(DomainTypes.Modifier.DarcyFriend).Invoke(p).Invoke(H()));
        }

        [Fact]
        public void ModifierRulesNeedTheirConditions()
        {
            // A plain shop: date 2 and no global variables.
            var plain = Create();
            // A calm customer with a genuine item, before reporting starts, never gets one.
            for (int i = 0; i < 50; i++)
                Assert.Null(Modifier.selectModifier(H(), plain));
            // Reporting starts once a Report.week variable is present.
            Assert.False(Modifier.reportingStarted(plain));
            Assert.True(Modifier.reportingStarted(Create(vars: Vars(("Report.week", "1")))));
            // The base probability is 0.9, it rises to 0.95 at week 3, and to 0.97 when
            // topReporter is also set. "TRUE" and "True" both read as true, so the flag ignores
            // case.
            Assert.Equal(0.9, Modifier.reportedProb(plain));
            Assert.Equal(0.95, Modifier.reportedProb(Create(vars: Vars(("Report.week", "3")))));
            Assert.Equal(0.97, Modifier.reportedProb(Create(vars: Vars(("Report.week", "3"), ("Report.topReporter", "TRUE")))));
            Assert.True(Modifier.customerTomorrow(H(), Create(vars: Vars(("Modifier.addedCustomerTomorrow", "True")))));
            // On date 15 rain holds for index 0.
            Assert.True(Modifier.rain(0, Create(date: 15)));
            // Rain has a predicate but no mapper case, so it is never selected.
            Assert.False(Modifier.mapper(DomainTypes.Modifier.Rain).Invoke(H()).Invoke(Create(date: 15)));
            // Easy: most true cards found and an outgoing customer.
            Assert.True(Modifier.easy(H(DomainTypes.Personality.Emotional, known: L(watch, brand)), plain));
            Assert.False(Modifier.easy(H(DomainTypes.Personality.Cautious, known: L(watch, brand)), plain));
            // deceiveBusy does not hold for a plain haggle on the plain shop.
            Assert.False(Modifier.deceiveBusy(H(), plain));
        }

        // The cards the customer claims.
        [Fact]
        public void CustomerInfoScreen()
        {
            var pink = C(DomainTypes.CardColor.Pink, 0, "pink_trusted", "trusted", 0);
            var perfect = C(DomainTypes.CardColor.Blue, 0, "blue_perfect", "condition", 0);
            var tier1 = C(DomainTypes.CardColor.Blue, 1, "blue_scarce", "rarity", 20);
            var material = C(DomainTypes.CardColor.Green, 1, "green_gold", "material", 30);
            var genericMaterial = C(DomainTypes.CardColor.Green, 0, "green_material", "material", 0);
            // The item's true cards include a pink card, a tier-1 blue and a generic material; its
            // info card is the specific green_gold.
            var item = new DomainTypes.Item("w2", 1, "watch", L(watch, slight, tier1, pink, genericMaterial), L(material));
            // The shop's card list, from which replaceCard can draw blue_perfect.
            var cards = MapModule.OfArray(new[] { Tuple.Create("blue_perfect", perfect) });
            // Only the date varies. The display has two empty slots.
            DomainTypes.Pawnshop Shop(int date) => new DomainTypes.Pawnshop(1000, 1.0, MapModule.Empty<string, string>(), FSharpList<Tuple<int, DomainTypes.Record>>.Empty,
                L(0), FSharpList<DomainTypes.Loan>.Empty, FSharpList<DomainTypes.Inven>.Empty, L<FSharpOption<DomainTypes.Display>>(null, null), date, cards);

            // Day 1: filtered (pink and tier-1 blue dropped) and the generic material swapped.
            Assert.Equal(new[] { "gray_watch", "blue_slightdmg", "green_gold" }, GenerativeInfoscreen.generateInfo(Shop(1), item, DomainTypes.Personality.WishyWashy).Select(c => c.id).ToArray());
            // Later days: the customer mistakes the slight damage for a perfect condition.
            Assert.Equal(new[] { "gray_watch", "blue_perfect", "green_gold" }, GenerativeInfoscreen.generateInfo(Shop(3), item, DomainTypes.Personality.Active).Select(c => c.id).ToArray());
            // A shady customer keeps only the category and physical cards.
            Assert.Equal(new[] { "gray_watch", "green_gold" }, GenerativeInfoscreen.generateInfo(Shop(3), item, DomainTypes.Personality.Shady).Select(c => c.id).ToArray());
            // A gray card comes back as the very same instance: replaceCard leaves it alone.
            Assert.Same(watch, GenerativeInfoscreen.replaceCard(Shop(3), watch));
        }

        /// <summary>
        /// An item with id "i", the given cards and no info cards.
        /// </summary>
        static DomainTypes.Item Itm(params DomainTypes.Card[] cs) => new DomainTypes.Item("i", 1, "thing", L(cs), FSharpList<DomainTypes.Card>.Empty);

        // How many customers come, which difficulty, and the intro lines.
        [Fact]
        public void TodaysCustomersDifficultyAndIntro()
        {
            // Store broken level 3 gives 2 customers and level 2 gives 4.
            Assert.Equal(2, GenerativeCustomer.todaysCustomer(Create(vars: Vars(("storeBrokenLevel", "3")))));
            Assert.Equal(4, GenerativeCustomer.todaysCustomer(Create(vars: Vars(("storeBrokenLevel", "2")))));
            // Day 1 gives (1, 1) unless dayOneItemDiff is set, "x" here, which gives (2, 2). Later
            // dates raise the second value: 6 on day 10, 10 on day 17, 11 on day 20 with getScrew
            // "false".
            Assert.Equal(Tuple.Create(1, 1), GenerativeCustomer.itemDifficultyByPawnshop(Create(date: 1)));
            Assert.Equal(Tuple.Create(2, 2), GenerativeCustomer.itemDifficultyByPawnshop(Create(date: 1, vars: Vars(("dayOneItemDiff", "x")))));
            Assert.Equal(Tuple.Create(2, 6), GenerativeCustomer.itemDifficultyByPawnshop(Create(date: 10)));
            Assert.Equal(Tuple.Create(2, 10), GenerativeCustomer.itemDifficultyByPawnshop(Create(date: 17)));
            Assert.Equal(Tuple.Create(2, 11), GenerativeCustomer.itemDifficultyByPawnshop(Create(date: 20, vars: Vars(("getScrew", "false")))));

            var cond = C(DomainTypes.CardColor.Blue, 0, "blue_slightdmg", "condition", -10);
            var hist = C(DomainTypes.CardColor.Green, 1, "green_history", "history", 5);
            // The level ids are the heads of the library's level5 and level10 lists.
            var lvl5 = Gray(ItemFunctions.level5.Head, 10);
            var lvl10 = Gray(ItemFunctions.level10.Head, 10);
            // Expected difficulties for six items: watch with level 10 gives 11, level 10 with a
            // condition 10, level 5 with history 5, history with condition 3, a condition alone 2
            // and a plain cup 1.
            Assert.Equal(new[] { 11, 10, 5, 3, 2, 1 }, new[] { Itm(watch, lvl10), Itm(lvl10, cond), Itm(lvl5, hist), Itm(hist, cond), Itm(cond), Itm(Gray("gray_cup", 5)) }.Select(GenerativeCustomer.itemDifficulty).ToArray());

            // Day 2, broken and top reporter, display not full: three shop remarks, only the first is kept.
            var p = Create(vars: Vars(("storeBrokenLevel", "1"), ("Report.topReporter", "true")));
            // The item is worth 100 + 5 under these cards, which keeps it in the "Under500" lines.
            var item = Itm(watch, hist);
            for (int i = 0; i < 20; i++)
            {
                // A null modifier means none. The call returns the intro lines together with an
                // updated shop.
                var (lines, _) = GenerativeCustomer.generateIntro(null, DomainTypes.Personality.WishyWashy, item, p);
                var ls = lines.ToArray();
                Assert.Equal("gen_HiNotActive", ls[0]);
                Assert.Equal("Gen_StoreBroken", ls[^1]);
                // ls[^3..^1] takes the third-last and second-last lines, the ones just before the
                // store-broken remark.
                Assert.Equal(new[] { "Gen_ItemNotActiveUnder500", "ItemSpecificIntro" }, ls[^3..^1]);
                // A modifier with no intro of its own (Easy) is harmless: the normal intro is kept.
                var easy = GenerativeCustomer.generateIntro(DomainTypes.Modifier.Easy, DomainTypes.Personality.WishyWashy, item, p).Item1.ToArray();
                Assert.Equal("gen_HiNotActive", easy[0]);
                Assert.Equal("Gen_StoreBroken", easy[^1]);
            }
            // A Fixie customer gets only the two Fixie lines, even on this broken shop.
            Assert.Equal(new[] { "Gen_FixieHi", "Gen_FixieItemLoad" }, GenerativeCustomer.generateIntro(null, DomainTypes.Personality.Fixie, item, p).Item1.ToArray());
            // With Busy there are exactly four lines ending in Gen_InitialBusy, and no
            // Gen_StoreBroken on the same broken shop.
            Assert.Equal(new[] { "gen_HiActive", "Gen_ItemActiveUnder500", "ItemSpecificIntro", "Gen_InitialBusy" },
                GenerativeCustomer.generateIntro(DomainTypes.Modifier.Busy, DomainTypes.Personality.Active, item, p).Item1.ToArray());
        }

        // Buy the item at the end of a haggle, stock it, then the flags and points the haggle sets.
        [Fact]
        public void StockTheBoughtItemAndSetTheHaggleFlags()
        {
            // Red, yellow buy-back and pink trusted cards are placed in the customer's known
            // cards, so the checks below have something to find.
            var red = C(DomainTypes.CardColor.Red, 0, "red_shopBalance", "red", 0);
            var buyback = C(DomainTypes.CardColor.Yellow, 0, "yellow_buyback", "buyback", 0);
            var trusted = C(DomainTypes.CardColor.Pink, 0, "pink_trusted", "trusted", 0);
            // The item carries the fake brand and the customer keeps wrong, while the player holds
            // the genuine brand.
            var h = H(known: L(watch, wrong, red, buyback, trusted), player: L(brand), fake: true);
            // The same price, 60, offered twice in a row is what checkForInsists counts as
            // insisting.
            h = Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(60), h, 5);
            h = Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(60), h, 6);
            // genHaggleNum 4 is the haggle number that lastInsisted records. The appraisal
            // mechanic is switched on.
            var p = Create(vars: Vars(("genHaggleNum", "4"), ("Mechanic.Reputation.appraised", "true")));

            // Buying at 60 from a balance of 1000 leaves 940.
            var s = Pawnshop.stockItem(60, h, p);
            Assert.Equal(940, s.balance);
            var inv = s.inven.Head;
            Assert.Equal(60, inv.preprice);
            // No custom price is set yet (None).
            Assert.Null(inv.customPrice);
            // The player's brand replaces the customer's wrong one; red, yellow and pink_trusted are left out.
            Assert.Equal(new[] { "gray_watch", "green_besch", "pink_appraised_0" }, inv.cardlist.Select(c => c.id).OrderBy(x => x).ToArray());
            // The newest shop history entry is a Bought record holding the haggle's dialogue and
            // the price paid.
            var bought = Assert.IsType<DomainTypes.Record.Bought>(s.history.Head.Item2).Item;
            Assert.Equal(("dlg", 60.0), (bought.dialogue, bought.price));

            // Each check takes the shop and returns a new one, so the flags pile up in this one
            // chain.
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForFirstFake(h, s);
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForRed(h, s);
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForBuyBack(h, s);
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForFraud(60, h, s);   // estimate 150: 60 is under half
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.checkForInsists(h, s);
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.checkForShakes(h, s);
            s = VelmeRix.NoUmbrellasAllowed.Reputation.Appraised.evaluateHaggle(h, s);
            var v = s.globalVars;
            // Set because the item carries a fake brand.
            Assert.Equal("true", v["firstFake"]);
            Assert.Equal(("1", "1", "1"), (v["redUsed"], v["buyBackPromise"], v["fraud"]));
            // First insist: tally 1 and stack 1, with lastInsisted taking the current
            // genHaggleNum, 4.
            Assert.Equal(("1", "1", "4"), (v["playerInsists"], v["InsistStack"], v["lastInsisted"]));
            Assert.Equal("1", v["playerShakes"]);
            // The customer kept a wrong card (green_oz): the penalty is the appraised tier.
            Assert.Equal((-Card.appraisedTier(p)).ToString(), v["Reputation.appraised"]);
        }

        [Fact]
        public void HaggleFlagsOnlyFireOnTheirConditionsAndInsistsStackOverConsecutiveHaggles()
        {
            // Two offers of 70 in a row make an insisting haggle.
            var insisted = Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(70), Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(70), H()));
            // The previous insist was in haggle 4 and this is haggle 5, so the two are
            // consecutive.
            var p = Create(vars: Vars(("genHaggleNum", "5"), ("lastInsisted", "4"), ("playerInsists", "2"), ("InsistStack", "1")));
            var s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.checkForInsists(insisted, p);
            // Consecutive insists: the tally goes from 2 to 3, the stack from 1 to 2, and
            // lastInsisted becomes 5.
            Assert.Equal(("3", "2", "5"), (s.globalVars["playerInsists"], s.globalVars["InsistStack"], s.globalVars["lastInsisted"]));
            // A gap between the insisting haggles restarts the stack.
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.checkForInsists(insisted, GeneralUtils.saveGlobalVar("genHaggleNum", "7", s));
            // Haggle 7 follows 5 with a gap, so the stack restarts at 1 while the tally still
            // rises, to 4.
            Assert.Equal(("4", "1", "7"), (s.globalVars["playerInsists"], s.globalVars["InsistStack"], s.globalVars["lastInsisted"]));
            // No insist lowers the tally and zeroes the stack; a missing tally starts at 0.
            var plain = Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(90), Player(DomainTypes.HaggleAction.NewPlayerSuggestPrice(70), H()));
            s = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.checkForInsists(plain, s);
            // An offer of 70 raised to 90 is no insist: the tally drops from 4 to 3, the stack
            // goes to 0 and lastInsisted stays at 7.
            Assert.Equal(("3", "0", "7"), (s.globalVars["playerInsists"], s.globalVars["InsistStack"], s.globalVars["lastInsisted"]));
            Assert.Equal("0", VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.checkForShakes(H(), Create()).globalVars["playerShakes"]);

            // With the ask flag on, an offer under 75% of the customer's estimate of 100 is counted.
            Assert.Equal("1", VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForUnder75(74, H(), Create(vars: Vars(("charCbokhoAsk", "true")))).globalVars["under75"]);

            // Genuine item, no red or buy-back card, price at half the estimate: nothing is set.
            var clean = H(known: L(watch, brand), player: L(brand));
            var q = Create();
            // Assert.Same requires each check to hand back the very shop it got when its condition
            // does not hold.
            foreach (var f in new Func<DomainTypes.Pawnshop, DomainTypes.Pawnshop>[] {
                x => VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForFirstFake(clean, x), x => VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForRed(clean, x),
                x => VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForBuyBack(clean, x), x => VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForFraud(75, clean, x),
                x => VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggle.checkForFraud(10, H(player: FSharpList<DomainTypes.Card>.Empty), x),
                x => VelmeRix.NoUmbrellasAllowed.Reputation.Appraised.evaluateHaggle(clean, x) })
                Assert.Same(q, f(q));

            // With the mechanic on, a clean appraisal adds to the score, which is kept at most 375.
            var on = Create(vars: Vars(("Mechanic.Reputation.appraised", "true"), ("Reputation.appraised", "373")));
            // One clean appraisal is worth 4 (see below), so 373 + 4 = 377, which is capped at
            // 375.
            Assert.Equal("375", VelmeRix.NoUmbrellasAllowed.Reputation.Appraised.evaluateHaggle(clean, on).globalVars["Reputation.appraised"]);
            // A missing score starts at 0, so one clean appraisal gives 4.
            Assert.Equal("4", VelmeRix.NoUmbrellasAllowed.Reputation.Appraised.evaluateHaggle(clean, Create(vars: Vars(("Mechanic.Reputation.appraised", "true")))).globalVars["Reputation.appraised"]);
        }

        // A haggle as the example builds it: the Fixie card pipes and the WishyWashy price stages
        // before their stoppers, the customer's accept and give-up handlers; the cards are worth 100.
        static DomainTypes.Haggle Played(DomainTypes.Haggle h = null, bool stages = true)
        {
            // With no haggle given, the bare one from H is used.
            h ??= H();
            // The stopper answers a suggested price through RespondToSuggestedPrice and sits at
            // the end of the price pipes.
            var stopper = Pipe.initStopper(FuncConvert.FromFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>(VelmeRix.NoUmbrellasAllowed.Personality.General.OnPriceSuggested.Stopper.RespondToSuggestedPrice));
            // The onCard and onPrice slots are cleared and the card pipes come from pipeHead. The
            // price pipes are the WishyWashy stages ahead of the stopper, or the stopper alone.
            // Accepting calls customerAcceptPrice and declining calls customerDeclineDeal, while
            // the remaining tick fields are copied from h.
            return new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, null, null, VelmeRix.NoUmbrellasAllowed.Personality.Personalities.pipeHead,
                stages ? Pipe.setPipes(VelmeRix.NoUmbrellasAllowed.Personality.WishyWashy.PriceSuggest.Pipes.pipes(Create()), stopper) : stopper,
                FuncConvert.FromFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>(Haggle.customerAcceptPrice), FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(Haggle.customerDeclineDeal),
                h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, null, null, null, null);
        }

        /// <summary>
        /// Prices are offered left to right, each on the haggle the previous offer left behind.
        /// </summary>
        static DomainTypes.Haggle Offer(DomainTypes.Haggle h, params double[] prices) => prices.Aggregate(h, (x, p) => Haggle.playerSuggestPrice(p, x));

        [Fact]
        public void HuePraisesAGoodFirstOfferTheCustomerTookAndScoldsOnlyALowOneDeclined()
        {
            // 90 of the estimate of 100 is accepted at once.
            var accepted = Offer(Played(), 90);
            Assert.True(accepted.history.Head.Item2 is DomainTypes.HaggleAction.CustomerAcceptDeal d && d.Item == 90);
            // The Hue pipe is a pair whose second item maps a haggle to an optional haggle with
            // Hue's line queued.
            Assert.Equal(new[] { "Hue_playerSuccessFirst15" }, Lines(VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes.huePlayerInitialSuggest.Item2.Invoke(accepted).Value));
            // Declined by the stopper alone: 30 of 100 is scolded, 69 of 100 is not.
            Assert.Equal(new[] { "Hue_playerFailFirst60" }, Lines(VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes.huePlayerInitialSuggest.Item2.Invoke(Offer(Played(stages: false), 30)).Value));
            // Null is None: Hue says nothing about 69.
            Assert.Null(VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes.huePlayerInitialSuggest.Item2.Invoke(Offer(Played(stages: false), 69)));
        }

        [Fact]
        public void TheHalvedFakeBrandLeavesTheDeclineOnTopForHue()
        {
            // The zero-value fake brand that H(fake: true) puts last on the item.
            var fake = H(fake: true).item.cards.Last();
            // The OnFake card pipe is pushed onto the played haggle before the fake is suggested.
            var h = Pipe.pushCardPipe(VelmeRix.NoUmbrellasAllowed.Personality.General.OnFake.Fake.pipe.Item1, VelmeRix.NoUmbrellasAllowed.Personality.General.OnFake.Fake.pipe.Item2, Played(H(fake: true)));
            // Suggesting the fake brand leaves the customer knowing a halved brand card,
            // green_fakeBrandHalfbesch.
            var halved = Haggle.playerSuggestCard(fake, h);
            Assert.True(Infoscreen.has("green_fakeBrandHalfbesch", halved.customer.knownCards));
            // Hue's line is the last one queued, after the customer's own reply.
            Assert.Equal("Hue_firstFake", Lines(VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes.hueOnFirstFake.Item2.Invoke(halved).Value).Last());
        }

        [Fact]
        public void OfferingTheSamePriceAgainIsInsistingThatHueSees()
        {
            // 50 is countered at 75; 50 again is insisting, under 0.6 of the estimate: the customer leaves.
            var insisted = Offer(Played(), 50, 50);
            // The repeated 50 is logged as PlayerInsist, and the customer's decline sits further
            // down the history.
            Assert.True(insisted.history.Head.Item2.IsPlayerInsist);
            Assert.Contains(insisted.history, t => t.Item2.IsCustomerDeclineDeal);
            // huePlayerInsist first takes a shop and then yields its pair.
            Assert.Equal("Hue_playerInsistFailFirst", Lines(VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes.huePlayerInsist(Create()).Item2.Invoke(insisted).Value).Last());
            // A second offer at a different price is no insist.
            Assert.False(Offer(Played(), 50, 60).history.Head.Item2.IsPlayerInsist);
        }

        [Fact]
        public void EachOfferIsStampedWithTheEstimateSoAnOfferUnder30PercentIsReported()
        {
            // 20 of the estimate of 100 is under 30% and is reported; 62 is not.
            Assert.True(VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.reportForUnder30(Offer(Played(), 20), Create()));
            Assert.False(VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.reportForUnder30(Offer(Played(), 62), Create()));
        }

        [Fact]
        public void EachGeneratedCustomerIsANewHaggleSoInsistingTwiceInARowStacks()
        {
            // Two offers of 50: an insisting haggle.
            var insisted = Offer(Played(), 50, 50);
            var p = Create();
            // Each intro call returns a shop with genHaggleNum advanced, 1 and then 2. The insists
            // therefore land in consecutive haggles and the stack grows to 2.
            for (int i = 0; i < 2; i++)
                p = VelmeRix.NoUmbrellasAllowed.GlobalVars.EvaluateHaggleContext.checkForInsists(insisted,
                    GenerativeCustomer.generateIntro(null, DomainTypes.Personality.WishyWashy, insisted.item, p).Item2);
            Assert.Equal(("2", "2"), (p.globalVars["genHaggleNum"], p.globalVars["InsistStack"]));
        }

        [Fact]
        public void EveryWishyWashyStageAnswersInItsOwnSituation()
        {
            // 40 is countered at 70; 60 covers two thirds of the gap: CompromisedSuggest takes it.
            Assert.True(Offer(Played(), 40, 60).history.Head.Item2.IsCustomerAcceptDeal);
            // Dropping from 40 to 30 makes the customer say PlayerCurtail.
            Assert.Equal("PlayerCurtail", Lines(Offer(Played(), 40, 30)).Last());
            // After a card changed the customer's price, the next offer finds them weighing it
            // (OnHesitate: 60 is under 0.7 of the new 150); raised after that, it is a resuggest.
            var carded = Haggle.playerSuggestCard(brand, Offer(Played(), 40));
            Assert.Equal("OnHesitate", Lines(Offer(carded, 60)).Last());
            // Raised from 60 to 110 after the hesitation, the offer is accepted.
            Assert.True(Offer(carded, 60, 110).history.Head.Item2.IsCustomerAcceptDeal);
        }

        [Fact]
        public void FixieTakesAScarceCardGladlyOnlyOnce()
        {
            // A blue tier-0 card in the "rare" category, added to the item below.
            var scarce = C(DomainTypes.CardColor.Blue, 0, "blue_scarce", "rare", 10);
            var item = new DomainTypes.Item("w1", 1, "watch", L(watch, scarce), FSharpList<DomainTypes.Card>.Empty);
            // The played haggle gets a Fixie customer, and then only its item is swapped for one
            // that carries the scarce card.
            var h = Played(H(DomainTypes.Personality.Fixie));
            h = new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
            // The scarce card is suggested twice, but the glad line comes only once.
            Assert.Single(Lines(Haggle.playerSuggestCard(scarce, Haggle.playerSuggestCard(scarce, h))), l => l == "AcceptRarityGlad");
        }
    }
}
