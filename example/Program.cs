// The example plays the game front end's part (the host, an engine that is not part of this
// repository): it loads a catalogue, then drives one game day through the library, in the order
// the game takes, and prints what the library computes. It has no menus and no UI.
using System;
using System.IO;
using System.Linq;
using FSharp.Data.Runtime;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using VelmeRix.NoUmbrellasAllowed.GlobalVars;
using VelmeRix.NoUmbrellasAllowed.Personality.General;
using VelmeRix.NoUmbrellasAllowed.Reputation;
using Personalities = VelmeRix.NoUmbrellasAllowed.Personality.Personalities;
using HuePipes = VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes;
using WishyWashyPipes = VelmeRix.NoUmbrellasAllowed.Personality.WishyWashy.PriceSuggest.Pipes;
using VelmeRix.NoUmbrellasAllowed.Shops;
using H = VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle;
using P = VelmeRix.NoUmbrellasAllowed.DomainTypes.Pawnshop;

/// <summary>
/// Everything runs on one Pawnshop value P that each step replaces, so days, customers and evening
/// checks see each other's work only through the P they are handed.
/// </summary>
public static class Program
{
    /// <summary>
    /// Resolves a data file next to the running executable, so cards.csv and items.csv must sit in
    /// the output folder, not the working directory.
    /// </summary>
    static string Csv(string name) => Path.Combine(AppContext.BaseDirectory, name);

    public static void Main(string[] args)
    {
        // Without an argument, moment stays null and no story moment is applied on any day.
        string moment = args.Length > 0 ? args[0] : null;
        // An unknown name stops the run before any file is read; otherwise the
        // HaggleDeclaratives[moment] lookup in Haggling would fail on a missing key at the first
        // customer.
        if (moment != null && !DeclarativeLookup.HaggleDeclaratives.ContainsKey(moment))
        {
            Console.WriteLine($"No story moment is named {moment}; the names are the keys of DeclarativeLookup.HaggleDeclaratives.");
            return;
        }

        // 1. The catalogue and the shop.
        var cards = ForSimulation.cardList(CsvFile<Tuple<string, string, string, string, string, string>>.Create(
            (o, r) => Tuple.Create(r[0], r[1], r[2], r[3], r[4], r[5]),
            t => new[] { t.Item1, t.Item2, t.Item3, t.Item4, t.Item5, t.Item6 },
            new StreamReader(Csv("cards.csv")), ",", '"', true, false, 0, false));
        // Each item row has eight columns: seven go directly into the tuple and the eighth rides
        // in the nested Rest tuple, because a .NET Tuple holds seven items before Rest. The row
        // writer emits only the first field, and itemList also receives the cards already read.
        var items = ForSimulation.itemList(CsvFile<Tuple<string, string, string, string, string, string, string, Tuple<string>>>.Create(
            (o, r) => new Tuple<string, string, string, string, string, string, string, Tuple<string>>(r[0], r[1], r[2], r[3], r[4], r[5], r[6], Tuple.Create(r[7])),
            t => new[] { t.Item1 }, new StreamReader(Csv("items.csv")), ",", '"', true, false, 0, false), cards);
        Console.WriteLine($"Catalogue: {cards.Count} cards, {items.Length} items");
        // Global variables are string pairs; the shop starts with Flower.type at "0" and
        // payingRent at "true".
        var vars = MapModule.OfList(ListModule.OfArray(new[] { Tuple.Create("Flower.type", "0"), Tuple.Create("payingRent", "true") }));
        // The starting shop has balance 1000, 2 visitors, no history, an estate list of [1000], no
        // loans, an empty inventory, four empty display slots (null is None for FSharpOption) and
        // date 1. The argument order matches the rebuild at the end of each day.
        P p = new P(1000, 2, vars, FSharpList<Tuple<int, DomainTypes.Record>>.Empty, ListModule.OfArray(new[] { 1000 }),
            FSharpList<DomainTypes.Loan>.Empty, FSharpList<DomainTypes.Inven>.Empty,
            ListModule.OfArray(new FSharpOption<DomainTypes.Display>[] { null, null, null, null }), 1, cards);

        // Three days are played. The moment is passed only on the first day, where Haggling
        // applies it to the first customer alone.
        for (int day = 0; day < 3; day++)
        {
            Console.WriteLine($"== Day {p.date}: balance {p.balance}");
            p = PlayDay(p, items, day == 0 ? moment : null);
            // 7. Start the next day with date + 1 and today's estate.
            p = new P(p.balance, p.visitors, p.globalVars, p.history, FSharpList<int>.Cons(Loan.estate(p), p.estates), p.loans, p.inven, p.display, p.date + 1, p.cardList);
        }
    }

    /// <summary>
    /// Each library call returns a new P, so every result must be assigned back to p or its change
    /// is lost.
    /// </summary>
    static P PlayDay(P p, FSharpList<DomainTypes.Item> items, string moment)
    {
        // 2. Morning.
        p = Loan.startCentral(Loan.startCapital(p));
        // loanSuggests is an F# function value invoked on the current loans; the offers are only
        // printed, and none is taken.
        foreach (var offer in Loan.loanSuggests.Invoke(p.loans))
            Console.WriteLine($"Loan offer: {offer.creditor} {offer.debt} at {offer.interestRate}");
        // The calls run innermost first: checkAddedVisitor, then resolveFix, then displayFlowers.
        p = Scented.displayFlowers(RepairShop.resolveFix(Pawnshop.checkAddedVisitor(p)));
        var flowers = Scented.getFlowerList(p);
        Console.WriteLine($"Flowers on offer: {flowers.Item1}, {flowers.Item2}, {flowers.Item3}");

        // 3. Today's customers.
        int customers = GenerativeCustomer.todaysCustomer(p);
        // Item1 and Item2 are inclusive bounds on itemDifficulty, used by the filter below.
        var range = GenerativeCustomer.itemDifficultyByPawnshop(p);
        Console.WriteLine($"Customers today: {customers}, item difficulty {range.Item1}..{range.Item2}");
        var personalities = new[] { DomainTypes.Personality.WishyWashy, DomainTypes.Personality.Active };
        // At most two customers are haggled, however many todaysCustomer returns. Personalities
        // alternate, so customer 0 is WishyWashy and customer 1 is Active.
        for (int c = 0; c < Math.Min(customers, 2); c++)
        {
            // The fitting list is rebuilt for each customer, because p (and so p.date) comes back
            // from Haggling.
            var fitting = items.Where(i => { int d = GenerativeCustomer.itemDifficulty(i); return d >= range.Item1 && d <= range.Item2; }).ToList();
            // The item chosen is at index (date + c) mod count. For example, date 1, customer 1
            // and 5 fitting items give index 2. When nothing fits, the whole catalogue and its
            // length are used instead.
            var item = (fitting.Count > 0 ? fitting : items.ToList())[(p.date + c) % (fitting.Count > 0 ? fitting.Count : items.Length)];
            // An item already held in inventory is skipped, and that customer slot is not
            // refilled.
            if (p.inven.Any(i => i.item.id == item.id))
                continue;
            // Only the first customer receives the moment; the second always haggles without one.
            p = Haggling(p, item, personalities[c % personalities.Length], c == 0 ? moment : null);
        }

        // 6. Walk-in customers shop the display.
        for (int visit = 0; visit < 3 && Pawnshop.shouldSaleEventOccur(p); visit++)
        {
            // shopping returns a triple; its third item is the shop for the next visit. The loop
            // makes at most three visits and stops earlier once shouldSaleEventOccur is false.
            var sale = PawnshopDT.shopping(p);
            Console.WriteLine($"Walk-in: {sale.Item1} {sale.Item2}");
            p = sale.Item3;
        }

        // 7. Evening.
        p = Pawnshop.eyeShopping(p);
        p = Loan.payInterests(p);
        p = Pawnshop.checkOverdue(p);
        p = Pawnshop.checkRent(p);
        p = Pawnshop.checkReportSteady(p);
        // The nested calls run checkHQHover first, then checkHQJewel, checkHQWatch and finally
        // checkGame.
        p = Pawnshop.checkGame(Pawnshop.checkHQWatch(Pawnshop.checkHQJewel(Pawnshop.checkHQHover(p))));
        p = Scented.checkFlower(p);
        foreach (var runnable in RunnableList.runnables)
        {
            // Each runnable returns a message and a shop, and that shop feeds the next runnable,
            // so the runnables chain in enumeration order.
            var result = runnable.Value.Invoke(p);
            Console.WriteLine($"Runnable {runnable.Key}: {result.Item1}");
            p = result.Item2;
        }
        // profitRatio is given the same date as both start and end, so it covers today only.
        Console.WriteLine($"Evening: balance {p.balance}, estate {Loan.estate(p)}, profit ratio {Pawnshop.profitRatio(p, p.date, p.date)}, visitors {p.visitors}");
        return p;
    }

    // 3-5. One customer: the haggle with its handlers, the player's moves, the deal.
    static P Haggling(P p, DomainTypes.Item item, DomainTypes.Personality personality, string moment)
    {
        // info is the info-screen card list; both the printed estimate and the player's offers
        // below are taken from it.
        var info = GenerativeInfoscreen.generateInfo(p, item, personality);
        // The customer starts with an empty presentation queue, which Say drains after each step.
        var customer = new DomainTypes.Character<H>(info, personality, FSharpList<DomainTypes.CustomerPresentation>.Empty);
        // The price handlers are the WishyWashy price-suggest pipes set ahead of a stopper built
        // on RespondToSuggestedPrice. These pipes are used whatever personality the customer has.
        var pricePipes = Pipe.setPipes(WishyWashyPipes.pipes(p),
            Pipe.initStopper(FuncConvert.FromFunc<double, H, H>(VelmeRix.NoUmbrellasAllowed.Personality.General.OnPriceSuggested.Stopper.RespondToSuggestedPrice)));
        // The haggle starts in Haggling status with the item's own cards. Its tick handlers hold
        // only nagging, and the accept and decline library handlers are given for both handler
        // pairs.
        H h = new H("customer" + p.date, 0, DomainTypes.HaggleStatus.Haggling, item, customer, null, item.cards,
            FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Empty, "", null, null, Personalities.pipeHead, pricePipes,
            FuncConvert.FromFunc<double, H, H>(Haggle.customerAcceptPrice), FuncConvert.FromFunc<H, H>(Haggle.customerDeclineDeal),
            FuncConvert.FromFunc<double, H, H>(Haggle.customerAcceptPrice), FuncConvert.FromFunc<H, H>(Haggle.customerDeclineDeal),
            ListModule.OfArray(new[] { OnTick.nagging() }), null, null, null, null);
        // modifier is an FSharpOption, so null means no modifier was selected.
        var modifier = Modifier.selectModifier(h, p);
        var intro = GenerativeCustomer.generateIntro(modifier, personality, item, p);
        // generateIntro returns the intro lines together with an updated shop, and that shop is
        // kept.
        p = intro.Item2;
        Console.WriteLine($"-- {personality} customer brings {item.name} ({item.id}); modifier {(modifier == null ? "none" : modifier.Value.ToString())}");
        Console.WriteLine("   Intro: " + string.Join(", ", intro.Item1));
        Console.WriteLine("   Info screen: " + string.Join(", ", info.Select(card => card.id)) + $" (estimate {Infoscreen.estimatePrice(info)})");
        if (modifier != null)
        {
            // haggleModifiers is curried on modifier, then shop, then haggle. A None result leaves
            // h as it was.
            var modified = Modifier.haggleModifiers(modifier.Value).Invoke(p).Invoke(h);
            if (modified != null)
                h = modified.Value;
        }
        if (moment != null)
        {
            Console.WriteLine($"   Story moment: {moment}");
            // The moment's customize replaces handlers on h before the first Hue pass, so its
            // hooks see every player move.
            h = DeclarativeLookup.HaggleDeclaratives[moment].Invoke(h);
        }
        // Say runs first, so queued lines print before Hue's rules look at the haggle.
        h = Hue(Say(h), p, personality, modifier);

        // 4. The player's moves.
        double estimate = Infoscreen.estimatePrice(info);
        // The first offer is half the estimate, rounded; an estimate of 80 gives 40.
        h = Hue(Say(Haggle.playerSuggestPrice(Math.Round(estimate * 0.5), h)), p, personality, modifier);
        // A card is offered only when the item has cards and no deal has closed yet.
        if (!item.cards.IsEmpty && Done(h) == null)
            h = Hue(Say(Haggle.playerSuggestCard(item.cards.Head, h)), p, personality, modifier);
        // Up to 130 ticks let the nagging handler and the customer act; the loop stops as soon as
        // Done reports an outcome.
        for (int t = 0; t < 130 && Done(h) == null; t++)
            h = Say(Haggle.tick(h));
        if (Done(h) == null)
            h = Hue(Say(Haggle.playerSuggestPrice(Math.Round(estimate * 0.9), h)), p, personality, modifier);
        if (Done(h) == null && h.offer != null)
            h = Say(Haggle.playerAcceptOffer(h));
        // Declining last ends a haggle that is still open. If Done still gives null afterwards,
        // the check below treats it as no deal.
        if (Done(h) == null)
            h = Say(Haggle.playerDeclineDeal(h));

        // 5. The deal, or none.
        double? price = Done(h);
        // Both null and the -1 walk-away marker count as no deal.
        if (price == null || price < 0)
        {
            Console.WriteLine("   No deal");
            return Trusted.haggleFailPoint(p);
        }
        // stockItem runs first. The display step below takes p.inven.Head as the item just bought,
        // so the checks in between must not add to the inventory.
        p = Pawnshop.stockItem(price.Value, h, p);
        p = Appraised.evaluateHaggle(h, p);
        p = Trusted.haggleSuccessPoint(p);
        p = EvaluateHaggle.checkForFraud(price.Value, h, p);
        p = EvaluateHaggle.checkForFirstFake(h, p);
        p = EvaluateHaggle.checkForRed(h, p);
        // checkForInsists runs before checkForShakes, which receives its result.
        p = EvaluateHaggleContext.checkForShakes(h, EvaluateHaggleContext.checkForInsists(h, p));
        // Only some moments have a shop part, so the key is tested before the lookup.
        if (moment != null && DeclarativeLookup.PawnshopDeclaratives.ContainsKey(moment))
        {
            // The moment's shop part, looked up in its own table, runs on the finished deal.
            var before = p.globalVars;
            // The shop part is curried: the finished haggle first, then the shop.
            p = DeclarativeLookup.PawnshopDeclaratives[moment].Invoke(h).Invoke(p);
            // A key is reported when its value differs from before or did not exist before
            // (TryFind gives None, so the old value is null). Keys removed by the moment are not
            // listed.
            var changed = p.globalVars.Where(kv => before.TryFind(kv.Key)?.Value != kv.Value).Select(kv => kv.Key + "=" + kv.Value);
            Console.WriteLine($"   Shop part of {moment}: {(changed.Any() ? string.Join(", ", changed) : "nothing changed")}");
        }
        var inven = p.inven.Head;
        // With no free slot (None), the item goes to slot 1.
        var slot = Pawnshop.firstEmptyNotRecommendDisplay(p);
        p = Pawnshop.displayItem(slot == null ? 1 : slot.Value, inven, p);
        // The display price is the deal price times 1.5, rounded; 40 gives 60.
        p = Pawnshop.setItemPrice(item.id, FSharpOption<double>.Some(Math.Round(price.Value * 1.5)), p);
        Console.WriteLine($"   Bought for {price}, on display at {Math.Round(price.Value * 1.5)}; balance {p.balance}");
        return p;
    }

    // The price of the deal when the customer accepted one, -1 when they walked away, else null.
    static double? Done(H h)
    {
        // History is scanned in list order, and the first accept or decline found decides the
        // result.
        foreach (var action in h.history.Select(a => a.Item2))
        {
            if (action is DomainTypes.HaggleAction.CustomerAcceptDeal accepted)
                return accepted.Item;
            if (action.IsCustomerDeclineDeal)
                return -1;
        }
        // With neither action in the history, a Fail status still counts as a walk-away; otherwise
        // the haggle is still open.
        return h.status.IsFail ? -1 : (double?)null;
    }

    // Hue's rules comment on the haggle.
    static H Hue(H h, P p, DomainTypes.Personality personality, FSharpOption<DomainTypes.Modifier> modifier)
    {
        // Rules are tried in order, and the first to return Some wins. Its queue is printed and
        // the later rules are not tried.
        foreach (var rule in HuePipes.pipes(p, personality, modifier))
        {
            var said = rule.Item2.Invoke(h);
            if (said != null)
                return Say(said.Value);
        }
        return h;
    }

    // Prints and takes every presentation waiting in the customer's queue.
    static H Say(H h)
    {
        // Each round prints the head presentation, then popPresentation removes it and inHaggle
        // puts the shortened customer back, until the queue is empty.
        while (!h.customer.presentations.IsEmpty)
        {
            var shown = h.customer.presentations.Head;
            if (shown is DomainTypes.CustomerPresentation.CustomerLine line)
                Console.WriteLine("   Says: " + line.Item);
            else if (shown is DomainTypes.CustomerPresentation.CustomerSuggest suggest)
                Console.WriteLine("   Suggests: " + (suggest.Item is DomainTypes.CustomerSuggest.Price price ? price.Item.ToString() : ((DomainTypes.CustomerSuggest.Card)suggest.Item).Item.id));
            else if (shown is DomainTypes.CustomerPresentation.CustomerAction action)
                Console.WriteLine("   Decides: " + (action.Item is DomainTypes.CustomerAction.AcceptDeal deal ? "accept at " + deal.Item : "give up"));
            h = Customer.inHaggle(h, Customer.popPresentation(h.customer));
        }
        return h;
    }
}
