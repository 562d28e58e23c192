/*
 * Checks the curation flow of a customer request. A request is built from a card or item
 * condition, items are offered to it, a price is haggled, and the sale is settled against a shop.
 * Outcomes are read from the Curation status, the declined counts in offers, and the callback
 * names that Present collects. Tests build a new Curation through its constructor whenever they
 * need to empty the queue of presentations.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using Xunit;
using static GameLogic.Tests.Shop;

namespace GameLogic.Tests
{
    public class CurationTests
    {
        /// <summary>
        /// The id is also passed as the third constructor argument, and the second card list is
        /// left empty.
        /// </summary>
        static DomainTypes.Item Item(string id, params DomainTypes.Card[] cards) =>
            new DomainTypes.Item(id, 1, id, L(cards), FSharpList<DomainTypes.Card>.Empty);

        /// <summary>
        /// A tier-3 green card of category "brand" whose price function returns its input, so it
        /// never moves a price.
        /// </summary>
        static DomainTypes.Card Green(string id) =>
            new DomainTypes.Card(DomainTypes.CardColor.Green, 3, id, "brand", FSharpFunc<double, double>.FromConverter(p => p));

        /// <summary>Presents the queue head by head, as the game does, and names each callback hit.</summary>
        static List<string> Present(DomainTypes.Curation c)
        {
            // Each call to presentCurationAction must add at least one entry, or reading
            // seen[before] would throw.
            var seen = new List<string>();
            while (true)
            {
                var before = seen.Count;
                Curation.presentCurationAction(_ => seen.Add("none"), s => seen.Add("say " + s), skip => seen.Add("acceptItem " + skip),
                    _ => seen.Add("declineItem"), _ => seen.Add("leave"), p => seen.Add("declinePrice " + p), p => seen.Add("acceptPrice " + p),
                    s => seen.Add("chunk " + s), p => seen.Add("suggestPrice " + p), c);
                // "none" is read as the end of the queue: the function returns everything seen up
                // to and including it.
                if (seen[before] == "none") return seen;
                // Drops the presented head, and keeps every other field, so the next pass shows
                // the following action.
                c = new DomainTypes.Curation(c.id, c.item, c.status, c.presentations.Tail, c.offers, c.condition);
            }
        }

        [Fact]
        public void CurationRequestTakesAnItemAPriceAndSells()
        {
            var watch = Item("watch1", Gray("gray_watch", 100));
            var vase = Item("vase1", Gray("gray_vase", 80));
            // Two stocked items with a balance of 1000; only the watch matches the request.
            var p = Create(balance: 1000, inven: L(new DomainTypes.Inven(50, null, watch, true, true, watch.cards), new DomainTypes.Inven(40, null, vase, true, true, vase.cards)));

            var c = Curation.createItemCurationByOrCardList("req1", false, L("gray_watch", "gray_ring"));
            // A new request has nothing queued yet, so the only call hits the none callback.
            Assert.Equal(new List<string> { "none" }, Present(c));
            // A vase fits no listed card: refused, and the request waits for another item.
            c = Curation.curateItemGeneral(vase, c);
            // Emptying presentations hides the vase refusal from Present, but offers still records
            // it, so numItemDeclined is 1 below.
            c = Curation.curateItemGeneral(watch, new DomainTypes.Curation(c.id, c.item, c.status, FSharpList<DomainTypes.CurationAction>.Empty, c.offers, c.condition));
            Assert.Equal(DomainTypes.CurationStatus.Haggling, c.status);
            // A price of 130 for the watch at the Haggling stage.
            c = Curation.suggestPriceForCurationGeneral(130, c);

            Assert.Equal(new List<string> { "say CurationInputAccept", "acceptItem False", "say CurationHaggleCustomerAccept", "acceptPrice 130", "none" }, Present(c));
            Assert.Equal(1, CurationAction.numItemDeclined(c.offers));
            Assert.Equal(0, CurationAction.numPriceDeclined(c.offers));

            // The sale adds the price: 1000 + 130 = 1130. It also takes the watch out of inven,
            // which leaves only vase1.
            var sold = Curation.successCuration(130, c, p);
            Assert.Equal(1130, sold.balance);
            Assert.Equal(L("vase1"), ListModule.Map(FSharpFunc<DomainTypes.Inven, string>.FromConverter(i => i.item.id), sold.inven));
            // Failing the curation leaves the shop unchanged; the same instance comes back.
            Assert.Same(p, Curation.failCuration(c, p));
        }

        [Fact]
        public void ConditionsRefuseWreckedAndFakeItemsAndTheSecondRefusalLeaves()
        {
            var watch = Item("watch1", Gray("gray_watch", 100), Gray("gray_ring", 10));
            var fake = Item("watch2", Gray("gray_watch", 100), Green("green_fakeBrand"));
            var wrecked = Item("watch3", Gray("gray_watch", 100), Gray("blue_totallyWrecked", 0));

            // AND needs every card, an empty AND list takes anything; OR with an empty list takes nothing.
            Assert.Equal(DomainTypes.CurationStatus.Haggling, Curation.curateItemGeneral(watch, Curation.createItemCurationByAndCardList("a", false, L("gray_watch", "gray_ring"))).status);
            // The fake item has no gray_ring, so the AND request refuses it and stays at
            // Suggesting.
            Assert.Equal(DomainTypes.CurationStatus.Suggesting, Curation.curateItemGeneral(fake, Curation.createItemCurationByAndCardList("a", false, L("gray_watch", "gray_ring"))).status);
            Assert.Equal(DomainTypes.CurationStatus.Haggling, Curation.curateItemGeneral(watch, Curation.createItemCurationByAndCardList("a", false, FSharpList<string>.Empty)).status);
            Assert.Equal(DomainTypes.CurationStatus.Suggesting, Curation.curateItemGeneral(watch, Curation.createItemCurationByOrCardList("o", false, FSharpList<string>.Empty)).status);
            // By item list the id decides; skipHaggle keeps its own stage and says so on accept.
            var byItem = Curation.curateItemGeneral(watch, Curation.createItemCurationByItemList("i", true, L("watch9", "watch1")));
            Assert.Equal(DomainTypes.CurationStatus.SuggestWithoutHaggle, byItem.status);
            Assert.Equal(new List<string> { "say CurationInputAccept", "acceptItem True", "none" }, Present(byItem));

            // A fake that matches and a wrecked item are refused with their own lines, without leaving.
            Assert.Equal(new List<string> { "say CurationRejectFake", "declineItem", "none" }, Present(Curation.curateItemGeneral(fake, Curation.createItemCurationByOrCardList("o", false, L("gray_watch")))));
            // The wrecked item is offered twice. Both refusals count, yet neither makes the
            // customer leave.
            var c = Curation.curateItemGeneral(wrecked, Curation.createItemCurationByOrCardList("o", false, L("gray_watch")));
            c = Curation.curateItemGeneral(wrecked, c);
            Assert.Equal(2, CurationAction.numItemDeclined(c.offers));
            Assert.DoesNotContain("leave", Present(c));
            // Two plain refusals: the second one says CurationInputFailed and the customer leaves.
            c = Curation.createItemCurationByItemList("i", false, L("watch9"));
            c = Curation.curateItemGeneral(watch, c);
            Assert.DoesNotContain("leave", Present(c));
            c = Curation.curateItemGeneral(fake, c);
            Assert.Equal(new List<string> { "say CurationInputReject", "declineItem", "say CurationInputReject", "declineItem", "say CurationInputFailed", "leave", "none" }, Present(c));
        }

        [Fact]
        public void PriceBandsAndWrongStagesThrow()
        {
            var watch = Item("watch1", Gray("gray_watch", 100));
            var c = Curation.createItemCurationByOrCardList("r", false, L("gray_watch"));
            // Suggesting a price before any item has been curated throws. Settling a sale throws
            // both at the starting stage and at Suggesting, even with an item set.
            Assert.Throws<DomainTypes.CoreException>(() => Curation.suggestPriceForCurationGeneral(100, c));
            Assert.Throws<DomainTypes.CoreException>(() => Curation.successCuration(100, c, Create()));
            var suggesting = new DomainTypes.Curation("r", FSharpOption<DomainTypes.Item>.Some(watch), DomainTypes.CurationStatus.Suggesting, c.presentations, c.offers, c.condition);
            Assert.Throws<DomainTypes.CoreException>(() => Curation.successCuration(100, suggesting, Create()));

            c = Curation.curateItemGeneral(watch, c);
            var fresh = new DomainTypes.Curation(c.id, c.item, c.status, FSharpList<DomainTypes.CurationAction>.Empty, c.offers, c.condition);
            // For a watch on a 100 card, the offers trace as follows: 200 is given up, 150 is met
            // with a counter of 120, and 140 is accepted.
            Assert.Equal(new List<string> { "say CurationHaggleCustomerGiveUp", "declinePrice 200", "none" }, Present(Curation.suggestPriceForCurationGeneral(200, fresh)));
            Assert.Equal(1, CurationAction.numPriceDeclined(Curation.suggestPriceForCurationGeneral(200, fresh).offers));
            Assert.Equal(new List<string> { "suggestPrice 120", "say CurationHaggleCustomerOffer", "none" }, Present(Curation.suggestPriceForCurationGeneral(150, fresh)));
            Assert.Equal(new List<string> { "say CurationHaggleCustomerAccept", "acceptPrice 140", "none" }, Present(Curation.suggestPriceForCurationGeneral(140, fresh)));
            // An unknown item id sells nothing: the shop comes back as it was.
            var p = Create();
            // c names watch1, but the shop from Create() does not stock it, so the same shop
            // instance is returned.
            Assert.Same(p, Curation.successCuration(140, c, p));
        }
    }
}
