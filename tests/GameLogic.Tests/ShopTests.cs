/*
 * Runs the pawnshop's jobs through the library: catalogue loading, stocking, display and pricing,
 * selling, walk-in customers, loans, rent, repair, flowers, hidden valuables, reputation, evening
 * checks and runnables. The Cards catalogue maps ids to cards, and It builds items from those ids.
 * Stock buys items for 50 each, and OnShow also puts them on display and prices them at a factor
 * of their estimate. Each call returns a new Pawnshop that the next step uses, so every test
 * starts fresh from Shop3. Assert.Same checks that a call with nothing to do returns the same
 * instance.
 */
using System;
using System.IO;
using System.Linq;
using FSharp.Data.Runtime;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using VelmeRix.NoUmbrellasAllowed.Reputation;
using VelmeRix.NoUmbrellasAllowed.Shops;
using Xunit;
using static GameLogic.Tests.Shop;

namespace GameLogic.Tests
{
    /// <summary>
    /// The shop's own jobs, each through the real code.
    /// </summary>
    public class ShopTests
    {
        /// <summary>
        /// Blue cards multiply the price by k: 0.9 turns 100 into 90.
        /// </summary>
        static DomainTypes.Card Blue(string id, string category, double k) =>
            new DomainTypes.Card(DomainTypes.CardColor.Blue, 0, id, category, FSharpFunc<double, double>.FromConverter(p => p * k));

        /// <summary>
        /// Brand cards are tier 3 and add 100.
        /// </summary>
        static DomainTypes.Card Brand(string id) =>
            new DomainTypes.Card(DomainTypes.CardColor.Green, 3, id, "brand", FSharpFunc<double, double>.FromConverter(p => p + 100));

        /// <summary>
        /// The catalogue is keyed by card id and also becomes Shop3's card list.
        /// </summary>
        static readonly FSharpMap<string, DomainTypes.Card> Cards = MapModule.OfSeq(new[]
        {
            Gray("gray_watch", 100), Gray("gray_umbrella", 40), Gray("gray_vase", 200),
            Blue("blue_perfect", "condition", 1.0), Blue("blue_slightdmg", "condition", 0.9),
            Blue("blue_fairlydmg", "condition", 0.6), Blue("blue_novalue", "condition", 0.2),
            Blue("blue_archae", "history", 1.0), Blue("blue_pop", "popularity", 1.1),
            Brand("green_async"), Brand("green_oz"), Brand("green_besch"), Brand("green_realbird"),
        }.Select(c => Tuple.Create(c.id, c)));

        /// <summary>
        /// Looks each id up in Cards, so an id not in the catalogue throws.
        /// </summary>
        static DomainTypes.Item It(string id, params string[] cards) =>
            new DomainTypes.Item(id, 1, id, L(cards.Select(c => Cards[c]).ToArray()), FSharpList<DomainTypes.Card>.Empty);

        /// <summary>
        /// Five display slots, indices 0 to 4, with the Cards catalogue as the shop's card list.
        /// </summary>
        static DomainTypes.Pawnshop Shop3(double balance = 1000, int date = 2, FSharpMap<string, string> vars = null) =>
            new DomainTypes.Pawnshop(balance, 1.0, vars ?? MapModule.Empty<string, string>(), FSharpList<Tuple<int, DomainTypes.Record>>.Empty,
                L(0), FSharpList<DomainTypes.Loan>.Empty, FSharpList<DomainTypes.Inven>.Empty,
                L<FSharpOption<DomainTypes.Display>>(null, null, null, null, null), date, Cards);

        /// <summary>
        /// Each item is bought at 50 with its own card ids as the shown info, so two items take
        /// 1000 down to 900.
        /// </summary>
        static DomainTypes.Pawnshop Stock(DomainTypes.Pawnshop p, params DomainTypes.Item[] items) =>
            items.Aggregate(p, (s, i) => Pawnshop.stockItemBruteWithCustomInfo(50, i, L(i.cards.Select(c => c.id).ToArray()), s));

        /// <summary>
        /// First throws when no stocked item has the id.
        /// </summary>
        static DomainTypes.Inven Inv(DomainTypes.Pawnshop p, string id) => p.inven.First(i => i.item.id == id);

        static DomainTypes.Pawnshop Var(DomainTypes.Pawnshop p, string k, string v) => GeneralUtils.saveGlobalVar(k, v, p);

        /// <summary>
        /// Item k goes into slot k + 1, so slot 0 stays empty. Its price is factor times its
        /// estimate, so 0.9 prices a 100 watch at 90.
        /// </summary>
        static DomainTypes.Pawnshop OnShow(double factor, params DomainTypes.Item[] items)
        {
            DomainTypes.Pawnshop p = Stock(Shop3(), items);
            for (int k = 0; k < items.Length; k++)
            {
                p = Pawnshop.displayItem(k + 1, Inv(p, items[k].id), p);
                p = Pawnshop.setItemPrice(items[k].id, FSharpOption<double>.Some(factor * Infoscreen.estimateItemPrice(items[k])), p);
            }
            return p;
        }

        [Fact]
        public void Catalogues_load_from_csv()
        {
            // A fresh temporary folder keeps the test from clashing with other runs.
            string dir = Path.Combine(Path.GetTempPath(), "shoptests-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            // A header row and four card rows; the purple row with TIER_X tests the fallbacks.
            File.WriteAllText(Path.Combine(dir, "cards.csv"), "color,category,id,name,tier,note\nGRAY,watch,gray_watch,w,TIER_1,\nBLUE,condition,blue_perfect,p,TIER_2,\npurple,odd,blue_odd,o,TIER_X,\nGREEN,brand,green_oz,b,TIER_9,\n");
            // The first item's cell lists two cards separated by " / ". Its info cell is blank,
            // and its image column reads 3.
            File.WriteAllText(Path.Combine(dir, "items.csv"), "id,first,second,image,name,a,b,c\nw1,gray_watch / blue_perfect,,3,Watch,,,\nw2,gray_watch,green_oz,4,Watch 2,,,\n");
            // The rows are read with comma separators, double-quote quoting and a header row, each
            // row kept as a tuple of its cells.
            var cardCsv = CsvFile<Tuple<string, string, string, string, string, string>>.Create(
                (o, r) => Tuple.Create(r[0], r[1], r[2], r[3], r[4], r[5]), t => new[] { t.Item1, t.Item2, t.Item3, t.Item4, t.Item5, t.Item6 },
                new StreamReader(Path.Combine(dir, "cards.csv")), ",", '"', true, false, 0, false);
            var cards = ForSimulation.cardList(cardCsv);
            Assert.Equal(4, cards.Count);
            Assert.True(cards["gray_watch"].cardColor.IsGray);
            Assert.True(cards["blue_odd"].cardColor.IsBlue);          // unknown colour becomes Blue
            Assert.Equal(0, cards["blue_odd"].tier);             // unknown tier becomes 0
            // TIER_9 becomes tier 8, so the number is taken less one.
            Assert.Equal(8, cards["green_oz"].tier);
            // green_oz's estimate comes from the library's GreenCards entry for that id.
            Assert.Equal(GreenCards.green_oz.Invoke(100.0), cards["green_oz"].estimateFunc.Invoke(100.0));
            Assert.Equal(100.0, cards["blue_perfect"].estimateFunc.Invoke(100.0));  // no estimate: unchanged

            var itemCsv = CsvFile<Tuple<string, string, string, string, string, string, string, Tuple<string>>>.Create(
                (o, r) => new Tuple<string, string, string, string, string, string, string, Tuple<string>>(r[0], r[1], r[2], r[3], r[4], r[5], r[6], Tuple.Create(r[7])),
                t => new[] { t.Item1 }, new StreamReader(Path.Combine(dir, "items.csv")), ",", '"', true, false, 0, false);
            var items = ForSimulation.itemList(itemCsv, cards);
            Assert.Equal(new[] { "w1", "w2" }, items.Select(i => i.id));
            Assert.Equal(new[] { "gray_watch", "blue_perfect" }, items.Head.cards.Select(c => c.id));
            Assert.Empty(items.Head.info);                        // blank cell: no cards
            Assert.Equal(4, items.Tail.Head.imageId);
            // The folder is deleted before the boundary check, which needs no files.
            Directory.Delete(dir, true);
            // The simulation's boundary line has a y for each of its three x.
            Assert.Equal(3, ((System.Collections.IEnumerable)ForSimulation.boundary.y).Cast<object>().Count());
        }

        [Fact]
        public void Stock_display_price_and_take_down()
        {
            // Two purchases at 50 leave 900.
            DomainTypes.Pawnshop p = Stock(Shop3(), It("w1", "gray_watch"), It("v1", "gray_vase"));
            Assert.Equal(900, p.balance);
            Assert.Equal(2, p.inven.Length);
            p = Pawnshop.displayItem(2, Inv(p, "w1"), p);
            p = Pawnshop.displayItem(3, Inv(p, "v1"), p);
            p = Pawnshop.setItemPrice("w1", FSharpOption<double>.Some(150), p);
            // The price shows on the displayed copy in slot 2 as well as on the inventory entry.
            Assert.Equal(150, p.display[2].Value.inven.customPrice.Value);
            Assert.Equal(150, Inv(p, "w1").customPrice.Value);
            Assert.True(ItemForSale.isForSale(Inv(p, "w1").item, p));
            // A forSale.w1 variable of "false" takes w1 off sale.
            Assert.False(ItemForSale.isForSale(Var(p, "forSale.w1", "false").inven.First(i => i.item.id == "w1").item, Var(p, "forSale.w1", "false")));
            // moving an item to another slot leaves one copy
            p = Pawnshop.displayItem(4, Inv(p, "w1"), p);
            Assert.Equal(1, p.display.Count(d => d != null && d.Value.inven.item.id == "w1"));
            // Clearing slot 4 by index and v1 by id leaves every slot empty.
            p = Pawnshop.removeItemFromDisplay(4, p);
            p = Pawnshop.removeItemFromDisplayById("v1", p);
            Assert.True(p.display.All(d => d == null));
            Assert.Same(p, Pawnshop.removeItemFromDisplay(1, p));   // empty slot: unchanged
        }

        [Fact]
        public void Sell_dispose_and_books()
        {
            // Three purchases at 50 leave 850.
            DomainTypes.Pawnshop p = Stock(Shop3(), It("w1", "gray_watch"), It("v1", "gray_vase"), It("u1", "gray_umbrella"));
            // The vase, with an estimate of 200, is the most expensive.
            Assert.Equal("v1", Pawnshop.mostExpensive(p).id);
            p = Pawnshop.setItemPrice("w1", FSharpOption<double>.Some(120), p);
            // sellItem sells at the custom price set just before, 120.
            p = Pawnshop.sellItem("w1", p);
            p = Pawnshop.sellItemWithCustomPrice(90, "v1", p);
            p = Pawnshop.collectItemWithCustomPrice(10, "u1", p);
            // An unknown id leaves the shop untouched.
            Assert.Same(p, Pawnshop.sellItemWithCustomPrice(10, "nope", p));
            Assert.Equal(850 + 120 + 90 + 10, p.balance);
            Assert.Empty(p.inven);
            // The test expects 40: (int)(210 × 100 / 150) − 100, with 210 from the 120 and 90
            // sales and 150 from three purchases at 50.
            Assert.Equal((int)(210 * 100.0 / 150) - 100, Pawnshop.profitRatio(p, 0, 5));
            Assert.Equal(0, Pawnshop.profitRatio(p, 6, 9));
            // With nothing stocked and no loans, the estate is the balance, 1070.
            Assert.Equal(1070, Loan.estate(p));
            var withEstate = new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars, p.history, L(100, 130, 90), p.loans, p.inven, p.display, p.date, p.cardList);
            Assert.Equal(new[] { 0, 30, -40, -90 }, Pawnshop.estateVar(withEstate));
        }

        [Fact]
        public void Walk_in_customers_shop_the_display()
        {
            // Repeated 20 times; each pass must give one of the two labels, sold or denied.
            for (int n = 0; n < 20; n++)
            {
                DomainTypes.Pawnshop p = OnShow(0.9, It("w1", "gray_watch"), It("v1", "gray_vase"));
                // shopping returns a label, the item id concerned and the new shop.
                var (label, id, after) = PawnshopDT.shopping(p);
                Assert.Contains(label, new[] { "sold", "denyJust" });
                // The item leaves the inventory exactly when the label is "sold".
                Assert.Equal(label == "sold", after.inven.All(i => i.item.id != id));
            }
            Assert.Equal("empty", PawnshopDT.shopping(Shop3()).Item1);
            DomainTypes.Pawnshop shown = OnShow(0.9, It("w1", "gray_watch"));
            // A price at 0.9 of the estimate marks the display onDiscount, but a single display
            // earns no shop tag.
            Assert.Equal(new[] { "onDiscount" }, Display.checkDisplay(shown.display[1].Value));
            Assert.Empty(Display.checkDisplays(shown));
            Assert.Equal(1.0 + 0.3 + 0.2 + 1 / 32.0, Pawnshop.eyeShopping(Var(shown, "storeBrokenLevel", "0")).visitors, 6);   // appraised tier 2 adds 0.2
            // Store broken level 2 halves the visitor count.
            Assert.Equal((1.0 + 0.3 + 0.2 + 1 / 32.0) / 2, Pawnshop.eyeShopping(Var(shown, "storeBrokenLevel", "2")).visitors, 6);
            // "1_000" reads as 1000, added to the one existing visitor.
            DomainTypes.Pawnshop added = Pawnshop.checkAddedVisitor(Var(shown, "visitorsToAdd", "1_000"));
            Assert.Equal(1001, added.visitors);
            // A second call returns the same shop, so the added visitors are counted once.
            Assert.Same(added, Pawnshop.checkAddedVisitor(added));
            var shownCards = L(Gray("gray_watch", 100), Cards["blue_pop"]);
            Assert.Equal(Infoscreen.estimatePrice(shownCards), Display.estimatePriceForSale(Shop3(), false, Infoscreen.assume(Card.createRecommendedFromValue(20), shownCards)), 6);   // recommended card dropped
        }

        [Fact]
        public void Display_shop_tags_count_four_displays()
        {
            // Four items, each a vase with archaeological-history and popularity cards.
            var items = Enumerable.Range(1, 4).Select(k => It("h" + k, "gray_vase", "blue_archae", "blue_pop")).ToArray();
            DomainTypes.Pawnshop p = OnShow(1.2, items);
            Assert.Equal(new[] { "museum", "popularStore" }, Display.checkDisplays(p));
            // With one of the four displays cleared, neither tag remains.
            Assert.Empty(Display.checkDisplays(Pawnshop.removeItemFromDisplay(1, p)));
        }

        [Fact]
        public void Brand_store_counts_the_shop_cards_of_unsold_shelves()
        {
            // One item per brand in brandAPlusPlus, each a watch with that brand card.
            var items = Card.brandAPlusPlus.Select(b => It("i_" + b, "gray_watch", b)).ToArray();
            DomainTypes.Pawnshop p = OnShow(1.0, items);
            Assert.True(Display.brandStore(p));
            Assert.False(Display.brandStore(Pawnshop.sellItem(items[0].id, p)));   // a sold shelf is forced
            // The same items stocked with only gray_watch as their shown info, then displayed in
            // slots 1 to 4.
            DomainTypes.Pawnshop fake = items.Aggregate(Shop3(), (s, i) => Pawnshop.stockItemBruteWithCustomInfo(50, i, L("gray_watch"), s));
            fake = Enumerable.Range(0, 4).Aggregate(fake, (s, k) => Pawnshop.displayItem(k + 1, Inv(s, items[k].id), s));
            Assert.False(Display.brandStore(fake));   // the shop's cards show no brand
        }

        [Fact]
        public void Walk_in_customers_buy_bargains_more_often_than_dear_items()
        {
            // Counts the sales out of 200 price checks on a watch shown at factor times its
            // estimate.
            int Sold(double factor)
            {
                DomainTypes.Pawnshop p = OnShow(factor, It("w1", "gray_watch"));
                // byPrice gives an optional pair whose label starts with "sold" on a sale.
                return Enumerable.Range(0, 200).Count(_ => PawnshopDT.byPrice(p, p.display[1].Value).Value.Item1.StartsWith("sold"));
            }
            // A bargain at half the estimate must sell more often than one at twice the estimate.
            Assert.True(Sold(0.5) > Sold(2.0));

            // A worthless vase shown as fairly damaged, at no more than that shown value, sells as suspicious.
            DomainTypes.Pawnshop shown = Pawnshop.stockItemBruteWithCustomInfo(50, It("v1", "gray_vase", "blue_novalue"), L("gray_vase", "blue_fairlydmg"), Shop3());
            shown = Pawnshop.displayItem(1, Inv(shown, "v1"), shown);
            shown = Pawnshop.setItemPrice("v1", FSharpOption<double>.Some(100), shown);
            // The shown cards are gray_vase with blue_fairlydmg while the true card is
            // blue_novalue, and the price is 100.
            Assert.Equal("SuspiciousFairlyDmg", PawnshopDT.byCondition(shown, shown.display[1].Value).Value.Item1);
        }

        [Fact]
        public void A_totally_wrecked_card_lowers_an_estimate()
        {
            // The wrecked card turns 280 into 28.
            Assert.Equal(28.0, Infoscreen.estimatePrice(L(Gray("gray_lobster", 280), Card.totallyWrecked)), 6);
        }

        [Fact]
        public void A_loan_prints_in_every_state()
        {
            // startCapital adds a suggested loan to a shop on date 3.
            DomainTypes.Pawnshop p = Loan.startCapital(Shop3(balance: 100, date: 3));
            Assert.Contains("status = Suggested", p.loans.Head.ToString());
            p = Loan.acceptLoan(p.loans.Head, p);
            DomainTypes.Loan debt = p.loans.First(l => l.status.IsIndebted);
            // Accepting the loan on date 3 makes it Indebted from day 3.
            Assert.Contains("status = Indebted 3", debt.ToString());
            // Reimbursed shows the day taken and the day repaid; Aborted shows the day taken and
            // the day given.
            Assert.Contains("status = Reimbursed (3, 3)", Loan.reimburseDebt(debt, p).loans.First(l => l.status.IsReimbursed).ToString());
            Assert.Contains("status = Aborted (3, 5)", Loan.abortLoan(debt, 5).ToString());
        }

        [Fact]
        public void Loans_from_offer_to_end()
        {
            // Offers from both capital and central, so there are two suggestions.
            DomainTypes.Pawnshop p = Loan.startCentral(Loan.startCapital(Shop3(balance: 100, date: 3)));
            // A second startCapital changes nothing.
            Assert.Same(p, Loan.startCapital(p));                       // only once
            Assert.Equal(2, Loan.loanSuggests.Invoke(p.loans).Length);
            DomainTypes.Loan capital = p.loans.First(l => l.creditor == "capital");
            Assert.Equal("capital1", capital.id);
            p = Loan.acceptLoan(capital, p);
            // The 5000 loan is added to the balance of 100.
            Assert.Equal(5100, p.balance);
            DomainTypes.Loan debt = p.loans.First(l => l.creditor == "capital");
            // Days 3 and 4 are both paydays for a loan taken on day 3.
            Assert.True(Loan.isPayday(3, debt) && Loan.isPayday(4, debt));
            Assert.Equal(100, Loan.interest(debt));
            // One payment of the 100 interest.
            DomainTypes.Pawnshop paid = Loan.payInterests(p);
            Assert.Equal(5000, paid.balance);
            Assert.Equal(0, Loan.estate(paid));                         // balance less the debt
            // a shop that cannot pay counts the miss; three misses fail the game
            DomainTypes.Pawnshop broke = new DomainTypes.Pawnshop(50, p.visitors, p.globalVars, p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList);
            for (int k = 0; k < 3; k++) broke = Loan.payInterests(broke);
            Assert.Equal(50, broke.balance);
            // Each failed payment raises overdue by one and leaves the balance alone.
            Assert.Equal(3, broke.loans.First(l => l.creditor == "capital").overdue);
            Assert.Equal("true", Pawnshop.checkOverdue(broke).globalVars["failByOverdue"]);
            Assert.Same(p, Pawnshop.checkOverdue(p));
            // reimburse: principal plus one interest on the day taken; the next offer steps up
            DomainTypes.Pawnshop repaid = Loan.reimburseDebt(debt, p);
            // The balance of 5100 pays the principal of 5000 plus one interest of 100, leaving 0.
            Assert.Equal(5100 - 5100, repaid.balance);
            Assert.Equal(5000, Loan.reimburseDebtPrice(debt, 5));          // paydays paid: no interest again
            Assert.Equal(5000 + 3 * 100, Loan.reimburseDebtPrice(broke.loans.First(l => l.creditor == "capital"), 5));   // three missed payments
            Assert.True(repaid.loans.First(l => l.id == "capital1").status.IsReimbursed);
            // Repaying the first loan suggests capital2 at 8000.
            Assert.Contains(repaid.loans, l => l.id == "capital2" && l.debt == 8000 && l.status.IsSuggested);
            DomainTypes.Loan aborted = Loan.abortLoan(debt, 5);
            Assert.True(aborted.status.IsAborted);
            // For a loan taken on day 3 and aborted on day 5, day 4 was a payday but day 6 was
            // not.
            Assert.True(Loan.isOrWasPayday(4, aborted));
            Assert.False(Loan.isOrWasPayday(6, aborted));
            // Aborting a loan that was never accepted throws; so does repaying with a balance of
            // 10.
            Assert.Throws<DomainTypes.CoreException>(() => Loan.abortLoan(capital, 5));
            Assert.Throws<DomainTypes.CoreException>(() => Loan.reimburseDebt(debt, Shop3(balance: 10)));
        }

        [Fact]
        public void Rent_out_and_back()
        {
            DomainTypes.Pawnshop p = Stock(Shop3(), It("w1", "gray_watch", "blue_perfect"), It("v1", "gray_vase", "blue_slightdmg"));
            p = Pawnshop.displayItem(1, Inv(p, "w1"), p);
            // Renting out takes the item off the display and marks it lent out.
            p = Rent.rentItem("w1", p);
            Assert.True(Inv(p, "w1").lentOut);
            Assert.Null(p.display[1]);
            p = Rent.returnItem("w1", p);
            Assert.False(Inv(p, "w1").lentOut);
            // Damage moves condition one step: perfect to slight, slight to fair. The vase's shown
            // card list follows.
            p = Rent.damageItem("w1", Rent.damageItem("v1", p));
            Assert.Contains(Inv(p, "w1").item.cards, c => c.id == "blue_slightdmg");
            Assert.Contains(Inv(p, "v1").item.cards, c => c.id == "blue_fairlydmg");
            Assert.Contains(Inv(p, "v1").cardlist, c => c.id == "blue_fairlydmg");
            // A totally wrecked item is no longer for sale.
            p = Rent.applyTotallyWrecked("v1", p);
            Assert.False(ItemForSale.isForSale(Inv(p, "v1").item, p));
            // A failed return drops the item from the inventory and logs Lost, and an unknown id
            // leaves the shop unchanged.
            p = Rent.returnItemFail("w1", p);
            Assert.DoesNotContain(p.inven, i => i.item.id == "w1");
            Assert.True(p.history.Head.Item2.IsLost);
            Assert.Same(p, Rent.returnItemFail("nope", p));
        }

        [Fact]
        public void Reputation_from_sales()
        {
            DomainTypes.Pawnshop p = OnShow(1.0, It("w1", "gray_watch"));
            // The watch moves from slot 1 into slot 0, the one evaluateSale looks at.
            p = Pawnshop.displayItem(0, Inv(p, "w1"), p);
            p = Var(p, "Reputation.recommended", "2");
            // A recommended score of 2 gives tier 1.
            Assert.Equal(1, Card.recommendedTier(p));
            DomainTypes.Pawnshop after = Recommended.evaluateSale(Inv(p, "w1"), p);
            // A sale from slot 0 adds 1 to the score: 2 becomes 3.
            Assert.Equal(3, Card.getRecommendedRaw(after));
            // v1 is stocked only in a copy and is not in slot 0, so p comes back unchanged.
            Assert.Same(p, Recommended.evaluateSale(Inv(Stock(p, It("v1", "gray_vase")), "v1"), p));   // not slot 0
            DomainTypes.Pawnshop t = Var(Shop3(), "Mechanic.Reputation.trusted", "true");
            for (int n = 0; n < 10; n++)
            {
                // Starting from 0, a success lowers the trusted score by 1 or 2 and a failure
                // raises it by 1 or 2. The loop checks these ranges over ten random draws.
                Assert.InRange(Card.getTrustedRaw(Trusted.haggleSuccessPoint(t)), -2, -1);
                Assert.InRange(Card.getTrustedRaw(Trusted.haggleFailPoint(t)), 1, 2);
            }
            // A score of 100 stays at 100 after a failure.
            Assert.Equal(100, Card.getTrustedRaw(Trusted.haggleFailPoint(Var(t, "Reputation.trusted", "100"))));
            // With the mechanic off, no variable is written.
            Assert.Empty(Trusted.haggleSuccessPoint(Shop3()).globalVars);   // mechanic off: unchanged
        }

        [Fact]
        public void Repair_shop()
        {
            DomainTypes.Pawnshop p = Stock(Shop3(), It("w1", "gray_watch", "blue_fairlydmg"), It("v1", "gray_vase", "blue_novalue"), It("u1", "gray_umbrella", "blue_perfect"));
            // Fairly damaged and worthless items can be fixed; a perfect one cannot.
            Assert.True(RepairShop.fixable(Inv(p, "w1")) && RepairShop.fixable(Inv(p, "v1")));
            Assert.False(RepairShop.fixable(Inv(p, "u1")));
            p = Pawnshop.displayItem(1, Inv(p, "w1"), p);
            // The displayed w1 is fixed at once to slight damage, both in the inventory and on
            // display.
            p = RepairShop.requestFix("w1", 1, p);
            Assert.Contains(Inv(p, "w1").item.cards, c => c.id == "blue_slightdmg");
            Assert.Contains(p.display[1].Value.inven.cardlist, c => c.id == "blue_slightdmg");
            // v1 is instead queued under fixRequest1, which raises Repair.havePickup.
            p = RepairShop.requestFix("v1", 1, p);
            Assert.Equal("v1", p.globalVars["fixRequest1"]);
            Assert.True(Pawnshop.isContextTrue("Repair.havePickup", p));
            // Resolving applies the queued fix, blanks fixRequest1 and clears the pickup flag.
            p = RepairShop.resolveFix(p);
            Assert.Contains(Inv(p, "v1").item.cards, c => c.id == "blue_slightdmg");
            Assert.Equal("", p.globalVars["fixRequest1"]);
            Assert.False(Pawnshop.isContextTrue("Repair.havePickup", p));
            // An unknown id throws.
            Assert.ThrowsAny<Exception>(() => RepairShop.requestFix("nope", 1, p));
        }

        [Fact]
        public void Flower_shop()
        {
            // On date 8 slots 1 to 3 hold flowers 1, 2 and 3, and flowers 4 to 6 are available.
            DomainTypes.Pawnshop p = Scented.displayFlowers(Shop3(date: 8));
            Assert.Equal(Tuple.Create(1, 2, 3), Scented.getFlowerList(p));
            Assert.Equal(new[] { 4, 5, 6 }, Scented.getAvailableFlowers(p));
            // Buying empties the slot and sets the flower's life to 3.
            p = Scented.buyFlower(2, p);
            Assert.Equal(0, GeneralUtils.getIntGlobalVar0("Flower.slot2", p));
            Assert.Equal(3, GeneralUtils.getIntGlobalVar("Flower.life", p));
            p = Scented.displayFlowers(p);
            // The emptied slot is refilled from flowers 4 to 6.
            int refill = GeneralUtils.getIntGlobalVar("Flower.slot2", p);
            Assert.Contains(refill, new[] { 4, 5, 6 });
            p = Scented.buyFlower(refill, p);                    // a flower bought from another slot leaves it too
            Assert.Equal(0, GeneralUtils.getIntGlobalVar0("Flower.slot2", p));
            // This checkSold call leaves the shop unchanged.
            Assert.Same(p, Scented.checkSold(1, 9, p));
            // Three checks run down the life of 3, after which Flower.type is 0.
            p = Scented.checkFlower(Scented.checkFlower(Scented.checkFlower(p)));
            Assert.Equal(0, GeneralUtils.getIntGlobalVar("Flower.type", p));
            // Date 3 also gives flowers 1, 2 and 3.
            Assert.Equal(Tuple.Create(1, 2, 3), Scented.getFlowerList(Scented.displayFlowers(Shop3(date: 3))));
        }

        [Fact]
        public void Hidden_valuables_and_hammer()
        {
            DomainTypes.Pawnshop p = Stock(Shop3(), It("a1", "gray_vase", "blue_archae"), It("w1", "gray_watch"));
            DomainTypes.Inven a = Inv(p, "a1"), w = Inv(p, "w1");
            // The vase with an archaeological-history card counts as valuable; a plain watch does
            // not.
            Assert.True(HiddenV.isValuable(a) && HiddenV.isTruelyValuable(a));
            Assert.False(HiddenV.isValuable(w) || HiddenV.isTruelyValuable(w));
            for (int n = 0; n < 20; n++)
            {
                // Hammer values are drawn from ranges: 800 to 1000 for the valuable vase and 75 to
                // 100 for the watch. The item-only form gives the same range as the inventory
                // form.
                Assert.InRange(HiddenV.hammer(a), 800, 1000);
                Assert.InRange(HiddenV.hammer(w), 75, 100);
                Assert.InRange(HiddenV.hammerItem(a.item), 800, 1000);
            }
        }

        [Fact]
        public void Evening_checks()
        {
            DomainTypes.Pawnshop p = OnShow(1.0, It("w1", "gray_watch"), It("v1", "gray_vase"));
            p = Var(p, "payingRent", "true");
            // Rent is 200 when payingRent is set, and Home.type 1 owes none.
            Assert.Equal(p.balance - 200, Pawnshop.checkRent(p).balance);
            Assert.Equal(p.balance, Pawnshop.checkRent(Var(p, "Home.type", "1")).balance);
            Assert.True(Pawnshop.isContextTrue("failToPay", Pawnshop.checkRent(Var(Shop3(balance: 10), "payingRent", "true"))));
            // A shop that cannot pay is flagged failToPay and keeps its balance of 10.
            Assert.Equal(10, Pawnshop.checkRent(Var(Shop3(balance: 10), "payingRent", "true")).balance);   // a shop that cannot pay keeps its own balance
            // With no todayReport the report is not steady; 4 marks it excessive, and 3 writes no
            // reportSteady key.
            Assert.Equal("false", Pawnshop.checkReportSteady(p).globalVars["reportSteady"]);
            Assert.Equal("true", Pawnshop.checkReportSteady(Var(p, "todayReport", "4")).globalVars["reportExcessive"]);
            Assert.False(Pawnshop.checkReportSteady(Var(p, "todayReport", "3")).globalVars.ContainsKey("reportSteady"));
            // Two items are on display.
            Assert.Equal("2", Pawnshop.countDisplayedItems(p).globalVars["displayedItems"]);
            Assert.Equal("false", Pawnshop.checkHQWatch(p).globalVars["hq_watch_bought"]);
            Assert.Equal("false", Pawnshop.checkHQJewel(p).globalVars["hq_jewel_bought"]);
            Assert.Equal("false", Pawnshop.checkHQHover(p).globalVars["hq_hover_bought"]);
            DomainTypes.Card game = Gray("gray_game", 10);
            // Five game items, stocked at 1 each with no shown info, set game_bought.
            DomainTypes.Pawnshop gamer = Enumerable.Range(0, 5).Aggregate(Shop3(), (s, k) => Pawnshop.stockItemBruteWithCustomInfo(1, new DomainTypes.Item("g" + k, 1, "g", L(game), FSharpList<DomainTypes.Card>.Empty), FSharpList<string>.Empty, s));
            Assert.Equal("true", Pawnshop.checkGame(gamer).globalVars["game_bought"]);
            Assert.Equal("false", Pawnshop.checkGame(p).globalVars["game_bought"]);
        }

        [Fact]
        public void Runnables_and_story_score()
        {
            DomainTypes.Pawnshop p = Stock(Shop3(date: 4), It("u1", "gray_umbrella"), It("u2", "gray_umbrella"), It("w1", "gray_watch"));
            // The keys come back in sorted order.
            Assert.Equal(new[] { "displayedGrayUmbrella", "forfeitFakeBesch", "forfeitGrayUmbrella", "soldGrayUmbrella", "testForSale" }, RunnableList.runnables.Select(kv => kv.Key));
            Assert.Equal(2, RunnableList.runnables["testForSale"].Invoke(p).Item1);
            // Both umbrellas are forfeited and only the watch remains; a second forfeit finds none
            // and sets the flag to "false".
            var (count, after) = RunnableList.forfeitGrayUmbrella(p);
            Assert.Equal(2, count);
            Assert.Equal(new[] { "w1" }, after.inven.Select(i => i.item.id));
            Assert.Equal("true", after.globalVars["umbrellaForfeited"]);
            Assert.Equal("false", RunnableList.forfeitGrayUmbrella(after).Item2.globalVars["umbrellaForfeited"]);
            // The umbrella is sold on date 3 and the shop then moves to date 4, where that sale is
            // counted once.
            DomainTypes.Pawnshop sold = Pawnshop.sellItemWithCustomPrice(60, "u1", new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars, p.history, p.estates, p.loans, p.inven, p.display, 3, p.cardList));
            sold = new DomainTypes.Pawnshop(sold.balance, sold.visitors, sold.globalVars, sold.history, sold.estates, sold.loans, sold.inven, sold.display, 4, sold.cardList);
            Assert.Equal(1, RunnableList.soldGrayUmbrella(sold).Item1);
            Assert.Equal("1", RunnableList.soldGrayUmbrella(sold).Item2.globalVars["soldGrayUmbrella"]);
            Assert.Equal(0, RunnableList.soldGrayUmbrella(p).Item1);
            // "1_000.5" reads as 1000.5, so A and C tie at the top and both count as max; B does
            // not.
            DomainTypes.Pawnshop scored = Var(Var(Var(p, "charAscore", "1_000.5"), "charBscore", "20"), "charCscore", "1000.5");
            Assert.Equal(1000.5, CharType.maxChar(scored));
            Assert.Equal(1, CharType.isMaxChar(DomainTypes.CharType.A, scored).Item1);
            Assert.Equal(1, CharType.isMaxChar(DomainTypes.CharType.C, scored).Item1);
            Assert.Equal(0, CharType.isMaxChar(DomainTypes.CharType.B, scored).Item1);
            // A character with no score variable scores 0.
            Assert.Equal(0.0, CharType.getScore(scored, DomainTypes.CharType.D));
        }
    }
}
