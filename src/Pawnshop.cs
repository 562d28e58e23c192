/*
 * Implements the shop's state changes on an immutable Pawnshop record: buying and selling,
 * disposing of items, pricing, arranging display slots, and end-of-day checks that write flags
 * into globalVars or adjust balance and visitors. State-changing methods return a new record built
 * field by field in constructor order, or the input itself when nothing applies, so callers must
 * keep the returned value. Inventory entries and display slots each hold their own Inven value,
 * matched by item id, so updates by id are applied to both lists to keep them in step. History is
 * a list of (day, record) pairs consed at the front and read back by profitRatio and the purchase
 * counters. The nested classes are the predicates, mappers and folders handed to ListModule calls.
 */
namespace VelmeRix.NoUmbrellasAllowed
{
	using Microsoft.FSharp.Core;
	using Microsoft.FSharp.Collections;
	using System;
	using System.Diagnostics;
	using System.Globalization;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
	
	[CompilationMapping(SourceConstructFlags.Module)]
	public static partial class Pawnshop
	{
		/// <summary>
		/// Returns the index of the first display slot whose item id equals itemId. Empty slots
		/// never match, because OptionExists gives false for None. displayItem uses this to find
		/// where an incoming item already sits.
		/// </summary>
		public static FSharpOption<int> isDisplayedIn(DomainTypes.Pawnshop pawnshop, string itemId)
		{
			FSharpList<FSharpOption<DomainTypes.Display>> list = pawnshop.display;
			FSharpFunc<DomainTypes.Display, bool> predicate = new DisplayMatchesItem(itemId);
			return ListModule.TryFindIndex<FSharpOption<DomainTypes.Display>>(new OptionExists(predicate), list);
		}

		/// <summary>
		/// Looks the key up in globalVars and accepts only the exact spellings "True" and "true". A
		/// missing key or any other text, such as "TRUE" or "1", gives false.
		/// </summary>
		public static bool isContextTrue(string @string, DomainTypes.Pawnshop p)
		{
			FSharpOption<string> context = MapModule.TryFind<string, string>(@string, p.globalVars);
			if (context != null)
			{
				if (string.Equals(context.Value, "True"))
				{
					return true;
				}
				return string.Equals(context.Value, "true");
			}
			return false;
		}

		/// <summary>
		/// Gives the percent gain of sales over purchases for days s through e inclusive, truncated
		/// toward zero, then less 100. Sold 150 against spent 100 gives 150 - 100 = 50, and sold 33
		/// against spent 100 gives -67. With no purchases in range the result is 0, whatever was
		/// sold.
		/// </summary>
		public static int profitRatio(DomainTypes.Pawnshop p, int s, int e)
		{
			FSharpFunc<Tuple<double, double>, FSharpFunc<Tuple<int, DomainTypes.Record>, Tuple<double, double>>> folder = new ProfitFolder(s, e);
			// History is newest-first, but the fold only sums, so the order has no effect. The
			// pair holds the sold total first and the spent total second.
			Tuple<double, double> tuple = ListModule.Fold<Tuple<int, DomainTypes.Record>, Tuple<double, double>>(folder, new Tuple<double, double>(0.0, 0.0), p.history);
			double sold = tuple.Item1;
			double spent = tuple.Item2;
			if (spent == 0.0)
			{
				return 0;
			}
			return (int)(sold * 100.0 / spent) - 100;
		}

		public static FSharpList<int> estateVar(DomainTypes.Pawnshop p)
		{
			// Pairs each estate value with the one after it, and the last one with an appended 0,
			// then feeds each pair to EstateDelta and prepends 0. For [a; b; c] the second list is
			// [b; c; 0], giving [0; f(a,b); f(b,c); f(c,0)], one element longer than estates. The
			// padding keeps both lists the same length, as Map2 requires. An empty estates list
			// makes ListModule.Tail throw.
			return FSharpList<int>.Cons(0, ListModule.Map2<int, int, int>(new EstateDelta(), p.estates, Operators.op_Append<int>(ListModule.Tail<int>(p.estates), FSharpList<int>.Cons(0, FSharpList<int>.Empty))));
		}

		public static DomainTypes.Pawnshop stockItem(double price, DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
		{
			// Merges the cards the customer has revealed with the cards the player gathered, then
			// drops any whose id contains "pink_trusted" before storing them.
			FSharpList<DomainTypes.Card> combined = Infoscreen.combineInfoscreen(haggle.customer.knownCards, haggle.playerCards);
			FSharpList<DomainTypes.Card> untrusted = ListModule.Filter<DomainTypes.Card>(new IsNotTrusted(), combined);
			FSharpList<DomainTypes.Card> assumed;
			// The appraised card enters the inventory card list only when this global flag is on.
			if (GeneralUtils.getBoolGlobalVar("Mechanic.Reputation.appraised", pawnshop))
			{
				assumed = Infoscreen.assume(Card.createAppraised(pawnshop), untrusted);
			}
			else
			{
				assumed = untrusted;
			}
			// Yellow and red cards are removed last, so an assumed appraised card also passes
			// through removeYellowRed.
			FSharpList<DomainTypes.Card> cardlist = Infoscreen.removeYellowRed(assumed);
			// The price is subtracted with no balance check, so the balance may go below zero.
			double balance = pawnshop.balance - price;
			// Conses the purchase onto history with the current day and the haggle dialogue.
			// profitRatio later counts it as spending.
			FSharpList<Tuple<int, DomainTypes.Record>> history = FSharpList<Tuple<int, DomainTypes.Record>>.Cons(new Tuple<int, DomainTypes.Record>(pawnshop.date, DomainTypes.Record.NewBought(new DomainTypes.Bought(haggle.dialogue, haggle.item, price))), pawnshop.history);
			DomainTypes.Item item = haggle.item;
			// The item's own cards always get the appraised card, whatever the flag above says, so
			// the item cards and the inventory card list can differ.
			DomainTypes.Item appraisedItem = new DomainTypes.Item(item.id, item.imageId, item.name, Infoscreen.assume(Card.createAppraised(pawnshop), item.cards), item.info);
			// The new entry has preprice set to the paid price, no custom price, and both flags
			// false. It goes to the front of the inventory, and the display slots are not touched.
			FSharpList<DomainTypes.Inven> inventory = FSharpList<DomainTypes.Inven>.Cons(new DomainTypes.Inven(price, null, appraisedItem, false, false, cardlist), pawnshop.inven);
			return new DomainTypes.Pawnshop(balance, pawnshop.visitors, pawnshop.globalVars, history, pawnshop.estates, pawnshop.loans, inventory, pawnshop.display, pawnshop.date, pawnshop.cardList);
		}

		/// <summary>
		/// Finds the entry by item id and returns the shop unchanged for an unknown id. Otherwise
		/// it adds the price to the balance and logs a Sold record dated today.
		/// </summary>
		public static DomainTypes.Pawnshop sellItemWithCustomPrice(double price, string itemId, DomainTypes.Pawnshop pawnshop)
		{
			FSharpOption<DomainTypes.Inven> found = ListModule.TryFind<DomainTypes.Inven>(new SellMatchesItem(itemId), pawnshop.inven);
			if (found == null)
			{
				return pawnshop;
			}
			DomainTypes.Inven value = found.Value;
			double balance = pawnshop.balance + price;
			FSharpList<Tuple<int, DomainTypes.Record>> list = FSharpList<Tuple<int, DomainTypes.Record>>.Cons(new Tuple<int, DomainTypes.Record>(pawnshop.date, DomainTypes.Record.NewSold(new DomainTypes.Sold(value.item, price))), pawnshop.history);
			// Display slots that show the item are kept but marked forced through
			// ForceSoldDisplay. collectItemWithCustomPrice clears such slots instead.
			FSharpList<FSharpOption<DomainTypes.Display>> displayed = ListModule.Map<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>(new ForceSoldDisplay(value), pawnshop.display);
			// Every inventory entry with this id is removed, not only the first one found.
			FSharpList<DomainTypes.Inven> inventory = ListModule.Filter<DomainTypes.Inven>(new SellKeepsOtherItem(itemId), pawnshop.inven);
			return new DomainTypes.Pawnshop(balance, pawnshop.visitors, pawnshop.globalVars, list, pawnshop.estates, pawnshop.loans, inventory, displayed, pawnshop.date, pawnshop.cardList);
		}

		/// <summary>
		/// Uses the same lookup as the sale path but logs a Disposed record, which profitRatio does
		/// not count. It removes all entries with the id and empties their display slots. The price
		/// is added to the balance, so a negative price deducts.
		/// </summary>
		public static DomainTypes.Pawnshop collectItemWithCustomPrice(double price, string itemId, DomainTypes.Pawnshop pawnshop)
		{
			FSharpOption<DomainTypes.Inven> found = ListModule.TryFind<DomainTypes.Inven>(new CollectMatchesItem(itemId), pawnshop.inven);
			if (found == null)
			{
				return pawnshop;
			}
			DomainTypes.Inven value = found.Value;
			return new DomainTypes.Pawnshop(pawnshop.balance + price, pawnshop.visitors, pawnshop.globalVars, FSharpList<Tuple<int, DomainTypes.Record>>.Cons(new Tuple<int, DomainTypes.Record>(pawnshop.date, DomainTypes.Record.NewDisposed(new DomainTypes.Disposed(value.item, price))), pawnshop.history), pawnshop.estates, pawnshop.loans, ListModule.Filter<DomainTypes.Inven>(new CollectKeepsOtherItem(itemId), pawnshop.inven), ListModule.Map<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>(new ClearCollectedDisplay(itemId), pawnshop.display), pawnshop.date, pawnshop.cardList);
		}

		/// <summary>
		/// Sells at the custom price stored on the found entry, which is expected to carry one. The
		/// work is then handed to sellItemWithCustomPrice, which repeats the lookup by id.
		/// </summary>
		public static DomainTypes.Pawnshop sellItem(string itemId, DomainTypes.Pawnshop pawnshop)
		{
			FSharpOption<DomainTypes.Inven> found = ListModule.TryFind<DomainTypes.Inven>(new FindItemToSell(itemId), pawnshop.inven);
			if (found == null)
			{
				return pawnshop;
			}
			DomainTypes.Inven value = found.Value;
			return sellItemWithCustomPrice(value.customPrice.Value, itemId, pawnshop);
		}

		/// <summary>
		/// Buys an item straight from a list of card ids and logs a Bought record with an empty
		/// dialogue. Unlike stockItem, it reads no haggle and adds no appraised card.
		/// </summary>
		public static DomainTypes.Pawnshop stockItemBruteWithCustomInfo(double price, DomainTypes.Item item, FSharpList<string> cardlist, DomainTypes.Pawnshop pawnshop)
		{
			double balance = pawnshop.balance - price;
			FSharpList<Tuple<int, DomainTypes.Record>> history = FSharpList<Tuple<int, DomainTypes.Record>>.Cons(new Tuple<int, DomainTypes.Record>(pawnshop.date, DomainTypes.Record.NewBought(new DomainTypes.Bought("", item, price))), pawnshop.history);
			FSharpList<DomainTypes.Card> cards = Infoscreen.createInfoScreenFromIdList(pawnshop.date, cardlist, pawnshop);
			// Matches by substring, so ids that begin with "green_fakeBrandHalf" also count here.
			FSharpList<DomainTypes.Card> fakeBrands = ListModule.Filter<DomainTypes.Card>(new IsFakeBrandCard(), cards);
			FSharpList<DomainTypes.Card> refined;
			// Runs only when exactly one card id contains "fakeBrand" and that card is exactly
			// "green_fakeBrand". If a half card is already present the count is two, and this
			// branch is skipped.
			if (fakeBrands.TailOrNull != null && fakeBrands.TailOrNull.TailOrNull == null && string.Equals(fakeBrands.HeadOrDefault.id, "green_fakeBrand"))
			{
				DomainTypes.Card brand = ItemFunctions.getBrandFromInfo(cards);
				// Drops only a card whose id is exactly "green_fakeBrandHalf". The
				// "green_fakeBrand" card itself stays in the list.
				FSharpList<DomainTypes.Card> remaining = ListModule.Filter<DomainTypes.Card>(new IsNotHalfFakeBrandCard(), cards);
				string brandId = brand.id;
				// Substring(6) needs at least six characters. A shorter brand id raises
				// IndexOutOfRangeException here.
				if (brandId.Length < 6)
				{
					throw new IndexOutOfRangeException();
				}
				// Swaps the brand id's first six characters for the prefix. For "green_vertivo"
				// the suffix is "vertivo", giving "green_fakeBrandHalfvertivo".
				string halfId = "green_fakeBrandHalf" + brandId.Substring(6);
				// The half card's value is half the brand card's estimate at 0: an estimate of 400
				// gives 200, which reaches Card.add through AddPoint. The card is appended at the
				// end with color Green, value 3 and category "brand".
				double halfPoint = brand.estimateFunc.Invoke(0.0) / 2.0;
				refined = Operators.op_Append<DomainTypes.Card>(remaining, FSharpList<DomainTypes.Card>.Cons(new DomainTypes.Card(DomainTypes.CardColor.Green, 3, halfId, "brand", new AddPoint(halfPoint)), FSharpList<DomainTypes.Card>.Empty));
			}
			else
			{
				refined = cards;
			}
			// refinedInfoscreen is applied to the final card list. The entry goes to the front of
			// the inventory and the display is left as it was.
			return new DomainTypes.Pawnshop(balance, pawnshop.visitors, pawnshop.globalVars, history, pawnshop.estates, pawnshop.loans, FSharpList<DomainTypes.Inven>.Cons(new DomainTypes.Inven(price, null, item, false, false, Infoscreen.refinedInfoscreen(refined)), pawnshop.inven), pawnshop.display, pawnshop.date, pawnshop.cardList);
		}

		/// <summary>
		/// Finds the first empty slot from index 1 on, so slot 0 is never returned. A display
		/// holding only slot 0 gives None, and an empty display makes Tail throw. The index counts
		/// from the start of the full list, so [Some; Some; None] gives 2.
		/// </summary>
		public static FSharpOption<int> firstEmptyNotRecommendDisplay(DomainTypes.Pawnshop p)
		{
			FSharpTypeFunc finder = new FirstEmptyFinder();
			int start = 1;
			FSharpList<FSharpOption<DomainTypes.Display>> rest = p.display.Tail;
			// The generic finder is specialized to Display, then called with start index 1 and the
			// list without its head.
			return FSharpFunc<int, FSharpList<FSharpOption<DomainTypes.Display>>>.InvokeFast<FSharpOption<int>>((FSharpFunc<int, FSharpFunc<FSharpList<FSharpOption<DomainTypes.Display>>, FSharpOption<int>>>)finder.Specialize<DomainTypes.Display>(), start, rest);
		}

		/// <summary>
		/// Empties every display slot that holds this id. It also strips any card whose id contains
		/// "recommended" from the matching inventory entries, from both the item cards and the card
		/// list. The entries stay in the inventory.
		/// </summary>
		public static DomainTypes.Pawnshop removeItemFromDisplayById(string id, DomainTypes.Pawnshop pawnshop)
		{
			return new DomainTypes.Pawnshop(pawnshop.balance, pawnshop.visitors, pawnshop.globalVars, pawnshop.history, pawnshop.estates, pawnshop.loans, ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(new StripRecommended(id), pawnshop.inven), ListModule.Map<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>(new ClearDisplayById(id), pawnshop.display), pawnshop.date, pawnshop.cardList);
		}

		/// <summary>
		/// Writes the entry into slot i and rewrites every inventory entry with the same id to
		/// match, so the display copy and the inventory copy agree. Slot 0 adds a recommended card,
		/// and other slots remove cards of category "recommended". An index outside the display
		/// throws. Any occupant of slot i is overwritten without cleanup, so callers clear it
		/// first.
		/// </summary>
		public static DomainTypes.Pawnshop insertItemInDisplay(int i, DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
		{
			DomainTypes.Inven updated;
			DomainTypes.Item item = inven.item;
			if (i == 0)
			{
				DomainTypes.Item recommendedItem = new DomainTypes.Item(item.id, item.imageId, item.name, Infoscreen.assume(Card.createRecommended(pawnshop), item.cards), item.info);
				updated = new DomainTypes.Inven(inven.preprice, inven.customPrice, recommendedItem, inven.lentOut, inven.inspected, Infoscreen.assume(Card.createRecommended(pawnshop), inven.cardlist));
			}
			else
			{
				updated = new DomainTypes.Inven(inven.preprice, inven.customPrice, new DomainTypes.Item(item.id, item.imageId, item.name, Infoscreen.withoutCardOfCategory("recommended", item.cards), item.info), inven.lentOut, inven.inspected, Infoscreen.withoutCardOfCategory("recommended", inven.cardlist));
			}
			FSharpList<DomainTypes.Inven> inventory = ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(new ReplaceInven(inven, updated), pawnshop.inven);
			FSharpOption<DomainTypes.Display>[] array = ListModule.ToArray<FSharpOption<DomainTypes.Display>>(pawnshop.display);
			// The slot gets forced set to false, even if it was forced before.
			array[i] = FSharpOption<DomainTypes.Display>.Some(new DomainTypes.Display(updated, false));
			return new DomainTypes.Pawnshop(pawnshop.balance, pawnshop.visitors, pawnshop.globalVars, pawnshop.history, pawnshop.estates, pawnshop.loans, inventory, ArrayModule.ToList<FSharpOption<DomainTypes.Display>>(array), pawnshop.date, pawnshop.cardList);
		}

		/// <summary>
		/// Places an item in slot i and handles whatever already sits there. The calls are nested,
		/// so the innermost removal runs first.
		/// </summary>
		public static DomainTypes.Pawnshop displayItem(int i, DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
		{
			FSharpOption<DomainTypes.Display> current = pawnshop.display[i];
			// When the target slot is empty, the item is taken off any slot it already holds
			// before it is inserted, so it never shows twice.
			if (current == null)
			{
				return insertItemInDisplay(i, inven, removeItemFromDisplayById(inven.item.id, pawnshop));
			}
			DomainTypes.Display value = current.Value;
			// This lookup runs on the original state, before any removal.
			FSharpOption<int> from = isDisplayedIn(pawnshop, inven.item.id);
			if (from != null)
			{
				int previousSlot = from.Value;
				// Swaps the two items: both are cleared, the incoming item goes to slot i, and the
				// old occupant moves to the slot the incoming item left. With A at 2 and B at 5,
				// displayItem(5, A) leaves A at 5 and B at 2. If A already sits at i, both inserts
				// hit the same slot and A stays there.
				return insertItemInDisplay(previousSlot, value.inven, insertItemInDisplay(i, inven, removeItemFromDisplayById(value.inven.item.id, removeItemFromDisplayById(inven.item.id, pawnshop))));
			}
			switch (i)
			{
			case 0:
			{
				// Placing an item in slot 0 pushes the occupant to the first free slot from 1 on.
				// The search runs before the occupant is cleared, and slot 0 is never searched
				// anyway.
				FSharpOption<int> emptySlot = firstEmptyNotRecommendDisplay(pawnshop);
				if (emptySlot == null)
				{
					// With no free slot, the occupant leaves the display but stays in the
					// inventory, without its recommended card.
					return insertItemInDisplay(i, inven, removeItemFromDisplayById(value.inven.item.id, pawnshop));
				}
				int slot = emptySlot.Value;
				return insertItemInDisplay(i, inven, insertItemInDisplay(slot, value.inven, removeItemFromDisplayById(value.inven.item.id, pawnshop)));
			}
			default:
				// Any other slot just replaces its occupant, which then remains only in the
				// inventory.
				return insertItemInDisplay(i, inven, removeItemFromDisplayById(value.inven.item.id, pawnshop));
			}
		}

		/// <summary>
		/// Clears by the occupant's item id, so every slot showing that id empties, not only slot
		/// i. An empty slot returns the shop unchanged, and an index out of range throws from the
		/// list indexer.
		/// </summary>
		public static DomainTypes.Pawnshop removeItemFromDisplay(int i, DomainTypes.Pawnshop pawnshop)
		{
			if (FSharpOption<DomainTypes.Display>.get_IsNone(pawnshop.display[i]))
			{
				return pawnshop;
			}
			return removeItemFromDisplayById(pawnshop.display[i].Value.inven.item.id, pawnshop);
		}

		/// <summary>
		/// The display holds its own copy of each Inven, so the price is written both to the
		/// inventory entries and to the displayed copies with this id. Passing None clears the
		/// custom price.
		/// </summary>
		public static DomainTypes.Pawnshop setItemPrice(string itemId, FSharpOption<double> price, DomainTypes.Pawnshop pawnshop)
		{
			return new DomainTypes.Pawnshop(pawnshop.balance, pawnshop.visitors, pawnshop.globalVars, pawnshop.history, pawnshop.estates, pawnshop.loans, ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(new SetInvenPrice(itemId, price), pawnshop.inven), ListModule.Map<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>(new SetDisplayPrice(itemId, price), pawnshop.display), pawnshop.date, pawnshop.cardList);
		}

		public static FSharpFunc<b, Unit> mapInven<a, b>(a f, DomainTypes.Pawnshop p)
		{
			return new IgnoreInven<b>();
		}

		/// <summary>
		/// Rent applies only when Home.type is below 1 and payingRent is set. Otherwise the shop is
		/// returned as it is.
		/// </summary>
		public static DomainTypes.Pawnshop checkRent(DomainTypes.Pawnshop p)
		{
			int homeType = GeneralUtils.getIntGlobalVar0("Home.type", p);
			bool payingRent = GeneralUtils.getBoolGlobalVar("payingRent", p);
			bool rentDue;
			if (homeType < 1)
			{
				rentDue = payingRent;
			}
			else
			{
				rentDue = false;
			}
			if (!rentDue)
			{
				return p;
			}
			double rent;
			// From day 31 on the rent is 270; before that it is 200.
			if (p.date >= 31)
			{
				rent = 270.0;
			}
			else
			{
				rent = 200.0;
			}
			double balance = p.balance;
			// A shortfall takes no partial payment: the balance stays as it was and failToPay is
			// set through setContextTrue. A balance of 250 on day 31 is below 270, so nothing is
			// paid.
			if (balance < rent)
			{
				DomainTypes.Pawnshop failed = setContextTrue("failToPay", p);
				return new DomainTypes.Pawnshop(failed.balance, failed.visitors, failed.globalVars, failed.history, failed.estates, failed.loans, failed.inven, failed.display, failed.date, failed.cardList);
			}
			return new DomainTypes.Pawnshop(balance - rent, p.visitors, p.globalVars, p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList);
		}

		/// <summary>
		/// If todayReport is present it must parse as an integer, or the parse throws. A missing
		/// value or one below 2 writes reportSteady "false". A value above 3 writes reportExcessive
		/// "true" and leaves reportSteady alone. A value of 2 or 3 changes nothing.
		/// </summary>
		public static DomainTypes.Pawnshop checkReportSteady(DomainTypes.Pawnshop p)
		{
			FSharpOption<string> report = p.globalVars.TryFind("todayReport");
			if (report == null)
			{
				return GeneralUtils.saveGlobalVar("reportSteady", "false", p);
			}
			if (LanguagePrimitives.ParseInt32(report.Value) < 2)
			{
				return GeneralUtils.saveGlobalVar("reportSteady", "false", p);
			}
			if (LanguagePrimitives.ParseInt32(report.Value) > 3)
			{
				return GeneralUtils.saveGlobalVar("reportExcessive", "true", p);
			}
			return p;
		}

		public static DomainTypes.Pawnshop checkOverdue(DomainTypes.Pawnshop p)
		{
			// One overdue loan is enough. Map.Add overwrites any earlier failByOverdue value.
			if (!ListModule.Exists<DomainTypes.Loan>(new IsOverdue(), p.loans))
			{
				return p;
			}
			return new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars.Add("failByOverdue", "true"), p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList);
		}

		public static DomainTypes.Pawnshop countDisplayedItems(DomainTypes.Pawnshop p)
		{
			// Counts the non-empty slots and stores the count as text, such as "4", under
			// displayedItems, replacing any earlier value.
			int displayedItems = ListModule.Length<FSharpOption<DomainTypes.Display>>(ListModule.Filter<FSharpOption<DomainTypes.Display>>(new IsOccupiedDisplay(), p.display));
			return new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars.Add("displayedItems", displayedItems.ToString()), p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList);
		}

		/// <summary>
		/// Underscores are stripped before parsing with the invariant culture, so "1_000" adds 1000
		/// to visitors. The counter is then reset to "0" so a second call adds nothing.
		/// Unparsable text throws.
		/// </summary>
		public static DomainTypes.Pawnshop checkAddedVisitor(DomainTypes.Pawnshop p)
		{
			FSharpOption<string> visitors = p.globalVars.TryFind("visitorsToAdd");
			// Only the exact text "0" skips the update. Text such as "0.0" still parses, adds
			// nothing and is then reset.
			if (visitors == null || string.Equals(visitors.Value, "0"))
			{
				return p;
			}
			string value = visitors.Value;
			string text;
			if (value == null)
			{
				text = null;
			}
			else
			{
				text = value.Replace("_", "");
			}
			DomainTypes.Pawnshop updated = new DomainTypes.Pawnshop(p.balance, p.visitors + double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture), p.globalVars, p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList);
			return GeneralUtils.saveGlobalVar("visitorsToAdd", "0", updated);
		}

		/// <summary>
		/// Counts Bought records on any day whose item is not fake and carries a card with the
		/// given id. Each purchase record counts once.
		/// </summary>
		public static int countBoughtBrand(string id, DomainTypes.Pawnshop p)
		{
			return ListModule.Length<Tuple<int, DomainTypes.Record>>(ListModule.Filter<Tuple<int, DomainTypes.Record>>(new IsBoughtGenuineBrand(id), p.history));
		}

		/// <summary>
		/// Same count without the fake check, so fake items with the card are included too.
		/// </summary>
		public static int countBoughtGray(string id, DomainTypes.Pawnshop p)
		{
			return ListModule.Length<Tuple<int, DomainTypes.Record>>(ListModule.Filter<Tuple<int, DomainTypes.Record>>(new IsBoughtGray(id), p.history));
		}

		public static DomainTypes.Pawnshop checkHQHover(DomainTypes.Pawnshop p)
		{
			// The two brands are pooled, so two of one and one of the other reach the threshold of
			// 3. The flag is rewritten on every call.
			if (countBoughtBrand("green_vertivo", p) + countBoughtBrand("green_realbird", p) < 3)
			{
				return GeneralUtils.saveGlobalVar("hq_hover_bought", "false", p);
			}
			return GeneralUtils.saveGlobalVar("hq_hover_bought", "true", p);
		}

		public static DomainTypes.Pawnshop checkHQJewel(DomainTypes.Pawnshop p)
		{
			// Same pooled rule with a threshold of 3, for the two jewel brands.
			if (countBoughtBrand("green_queen", p) + countBoughtBrand("green_oz", p) < 3)
			{
				return GeneralUtils.saveGlobalVar("hq_jewel_bought", "false", p);
			}
			return GeneralUtils.saveGlobalVar("hq_jewel_bought", "true", p);
		}

		public static DomainTypes.Pawnshop checkHQWatch(DomainTypes.Pawnshop p)
		{
			// Same pooled rule with a threshold of 3, for the two watch brands.
			if (countBoughtBrand("green_sas", p) + countBoughtBrand("green_besch", p) < 3)
			{
				return GeneralUtils.saveGlobalVar("hq_watch_bought", "false", p);
			}
			return GeneralUtils.saveGlobalVar("hq_watch_bought", "true", p);
		}

		public static DomainTypes.Pawnshop checkGame(DomainTypes.Pawnshop p)
		{
			// Uses countBoughtGray, so fakes count as well, and the threshold is 5.
			if (countBoughtGray("gray_game", p) + countBoughtGray("gray_console", p) < 5)
			{
				return GeneralUtils.saveGlobalVar("game_bought", "false", p);
			}
			return GeneralUtils.saveGlobalVar("game_bought", "true", p);
		}

		/// <summary>
		/// Returns the item of the entry with the highest estimated price, found in a single scan.
		/// On a tie the earlier entry wins, and since purchases are consed on the front that is the
		/// newer one. An empty inventory throws ArgumentException.
		/// </summary>
		public static DomainTypes.Item mostExpensive(DomainTypes.Pawnshop p)
		{
			FSharpList<DomainTypes.Inven> list = p.inven;
			FSharpFunc<DomainTypes.Inven, double> projection = new EstimatedPrice();
			if (list.TailOrNull == null)
			{
				throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputSequenceEmptyString, "list");
			}
			DomainTypes.Inven best = list.HeadOrDefault;
			double emax = projection.Invoke(best);
			FSharpList<DomainTypes.Inven> rest = list.TailOrNull;
			// TailOrNull is null only on the empty list, so the loop stops after the last element.
			while (rest.TailOrNull != null)
			{
				DomainTypes.Inven candidate = rest.HeadOrDefault;
				double price = projection.Invoke(candidate);
				if (price > emax)
				{
					best = candidate;
					emax = price;
				}
				rest = rest.TailOrNull;
			}
			return best.item;
		}

		/// <summary>
		/// Raises the visitors level once per call. The daily gain is 0.15 when count is 1 and 0.3
		/// otherwise. Each filled shelf adds 1/32. A fixed 0.2 is added for more than 8 distinct
		/// gray ids, for appraised tier 2 or more, and for recommended tier 2 or more. Each shelf
		/// sharing slot 0's gray id adds 0.05, slot 0 included. Flower types 2 and 6 add 0.3. For
		/// example, 16 filled shelves on day 5 with nothing else give +0.3+0.5.
		/// </summary>
		public static DomainTypes.Pawnshop eyeShopping(DomainTypes.Pawnshop p)
		{
			// displayedCount and filled use the same Some test, so both count the non-empty slots.
			double displayedCount = ListModule.Length<FSharpOption<DomainTypes.Display>>(ListModule.Filter<FSharpOption<DomainTypes.Display>>(new IsFilledDisplay(), p.display));
			double num = displayedCount / 32.0;
			FSharpList<FSharpOption<DomainTypes.Display>> filled = ListModule.Filter<FSharpOption<DomainTypes.Display>>(new IsSomeDisplay(), p.display);
			double variety;
			// Groups the displayed items that have a gray card by gray id. Nine or more distinct
			// ids are needed for the 0.2.
			if (ListModule.Length<Tuple<string, FSharpList<FSharpOption<DomainTypes.Display>>>>(ListModule.GroupBy<FSharpOption<DomainTypes.Display>, string>(new GrayIdOfDisplay(), ListModule.Filter<FSharpOption<DomainTypes.Display>>(new DisplayHasGray(), filled))) > 8)
			{
				variety = 0.2;
			}
			else
			{
				variety = 0.0;
			}
			bool flowerBonus = false;
			if (GeneralUtils.getBoolGlobalVar("Flower.active", p))
			{
				// Flower.type is read only when Flower.active is set.
				int flowerType = GeneralUtils.getIntGlobalVar("Flower.type", p);
				if (flowerType == 2 || flowerType == 6)
				{
					flowerBonus = true;
				}
			}
			double flower;
			if (flowerBonus)
			{
				flower = 0.3;
			}
			else
			{
				flower = 0.0;
			}
			double appraised;
			if (Card.appraisedTier(p) >= 2)
			{
				appraised = 0.2;
			}
			else
			{
				appraised = 0.0;
			}
			double recommended;
			if (Card.recommendedTier(p) >= 2)
			{
				recommended = 0.2;
			}
			else
			{
				recommended = 0.0;
			}
			double series;
			// Indexing display[0] throws if the display list is empty.
			if (FSharpOption<DomainTypes.Display>.get_IsNone(p.display[0]))
			{
				series = 0.0;
			}
			else
			{
				string id = ItemFunctions.getGray(p.display[0].Value.inven.item).id;
				// DisplayHasGrayId checks hasGray before getGray, so slots without a gray card are
				// passed over without calling getGray.
				double sameGray = ListModule.Length<FSharpOption<DomainTypes.Display>>(ListModule.Filter<FSharpOption<DomainTypes.Display>>(new DisplayHasGrayId(id), p.display));
				series = sameGray * 0.05;
			}
			bool halveLevel;
			// The level is halved when storeBrokenLevel is 2 or more, or when Report.topReporter
			// reads true in any of three casings.
			if (GeneralUtils.getIntGlobalVar("storeBrokenLevel", p) >= 2)
			{
				halveLevel = true;
			}
			else
			{
				FSharpOption<string> topReporter = p.globalVars.TryFind("Report.topReporter");
				if (topReporter != null)
				{
					halveLevel = string.Equals(topReporter.Value, "true") || string.Equals(topReporter.Value, "True") || string.Equals(topReporter.Value, "TRUE");
				}
				else
				{
					halveLevel = false;
				}
			}
			double dailyGain;
			if (p.date == 1)
			{
				dailyGain = 0.15;
			}
			else
			{
				dailyGain = 0.3;
			}
			// The previous visitors value is part of the sum, so halving halves it too. 1.0 plus a
			// gain of 0.8 gives 1.8, which halves to 0.9.
			double estateLevel = p.visitors + dailyGain + num + variety + appraised + recommended + series + flower;
			if (halveLevel)
			{
				estateLevel = estateLevel / 2.0;
			}
			return new DomainTypes.Pawnshop(p.balance, estateLevel, p.globalVars, p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList);
		}

		/// <summary>
		/// Below 1 there is no sale, from 1 up to 2 it is a coin flip on the shared
		/// GeneralUtils.rnd, and from 2 up it always happens. A random number is drawn only in the
		/// middle band.
		/// </summary>
		public static bool shouldSaleEventOccur(DomainTypes.Pawnshop p)
		{
			double estateLevel = p.visitors;
			if (estateLevel < 1.0)
			{
				return false;
			}
			if (estateLevel < 2.0)
			{
				return GeneralUtils.rnd.NextDouble() > 0.5;
			}
			return true;
		}

		[Serializable]
		internal sealed class DisplayMatchesItem : FSharpFunc<DomainTypes.Display, bool>
		{
			public string itemId;

			[DebuggerNonUserCode]
			internal DisplayMatchesItem(string itemId)
			{
				this.itemId = itemId;
			}

			public override bool Invoke(DomainTypes.Display d)
			{
				return string.Equals(d.inven.item.id, itemId);
			}
		}

		[Serializable]
		internal sealed class OptionExists : FSharpFunc<FSharpOption<DomainTypes.Display>, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<DomainTypes.Display, bool> predicate;

			[DebuggerNonUserCode]
			internal OptionExists(FSharpFunc<DomainTypes.Display, bool> predicate)
			{
				this.predicate = predicate;
			}

			/// <summary>
			/// Option.exists gives false for None, so empty slots never match the predicate.
			/// </summary>
			public override bool Invoke(FSharpOption<DomainTypes.Display> option)
			{
				return OptionModule.Exists<DomainTypes.Display>(predicate, option);
			}
		}

		/// <summary>
		/// Folds history into (sold, spent) totals for records dated s through e. Zero-price
		/// records, and any record that is neither Sold nor Bought, pass through unchanged.
		/// </summary>
		[Serializable]
		internal sealed class ProfitFolder : OptimizedClosures.FSharpFunc<Tuple<double, double>, Tuple<int, DomainTypes.Record>, Tuple<double, double>>
		{
			public int s;

			public int e;

			[DebuggerNonUserCode]
			internal ProfitFolder(int s, int e)
			{
				this.s = s;
				this.e = e;
			}

			public override Tuple<double, double> Invoke(Tuple<double, double> tupledArg, Tuple<int, DomainTypes.Record> history)
			{
				double sol = tupledArg.Item1;
				double acc = tupledArg.Item2;
				int day = history.Item1;
				// Both bounds are inclusive: with s = 3 and e = 5, days 3, 4 and 5 count.
				if (day < s || day > e)
				{
					return new Tuple<double, double>(sol, acc);
				}
				DomainTypes.Record record = history.Item2;
				if (record.IsSold)
				{
					DomainTypes.Sold sold = ((DomainTypes.Record.Sold)record).item;
					if (sold.price == 0.0)
					{
						return new Tuple<double, double>(sol, acc);
					}
					return new Tuple<double, double>(sol + sold.price, acc);
				}
				if (record.IsBought)
				{
					DomainTypes.Bought bought = ((DomainTypes.Record.Bought)record).item;
					if (bought.price == 0.0)
					{
						return new Tuple<double, double>(sol, acc);
					}
					return new Tuple<double, double>(sol, acc + bought.price);
				}
				return new Tuple<double, double>(sol, acc);
			}
		}

		[Serializable]
		internal sealed partial class EstateDelta : OptimizedClosures.FSharpFunc<int, int, int>
		{
			[DebuggerNonUserCode]
			internal EstateDelta()
			{
			}
		}

		[Serializable]
		internal sealed class IsNotTrusted : FSharpFunc<DomainTypes.Card, bool>
		{
			[DebuggerNonUserCode]
			internal IsNotTrusted()
			{
			}

			public override bool Invoke(DomainTypes.Card c)
			{
				// Uses a substring test, so any id that contains "pink_trusted" is dropped.
				return !c.id.Contains("pink_trusted");
			}
		}

		[Serializable]
		internal sealed class SellMatchesItem : FSharpFunc<DomainTypes.Inven, bool>
		{
			public string itemId;

			[DebuggerNonUserCode]
			internal SellMatchesItem(string itemId)
			{
				this.itemId = itemId;
			}

			public override bool Invoke(DomainTypes.Inven i)
			{
				return string.Equals(i.item.id, itemId);
			}
		}

		[Serializable]
		internal sealed class ForceSoldDisplay : FSharpFunc<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>
		{
			public DomainTypes.Inven i;

			[DebuggerNonUserCode]
			internal ForceSoldDisplay(DomainTypes.Inven i)
			{
				this.i = i;
			}

			/// <summary>
			/// A slot whose id matches the captured entry keeps its Inven but gets forced set to
			/// true. Empty and other slots are returned as they were.
			/// </summary>
			public override FSharpOption<DomainTypes.Display> Invoke(FSharpOption<DomainTypes.Display> d)
			{
				if (d == null)
				{
					return null;
				}
				DomainTypes.Display value = d.Value;
				if (!string.Equals(value.inven.item.id, i.item.id))
				{
					return d;
				}
				return FSharpOption<DomainTypes.Display>.Some(new DomainTypes.Display(value.inven, true));
			}
		}

		[Serializable]
		internal sealed class SellKeepsOtherItem : FSharpFunc<DomainTypes.Inven, bool>
		{
			public string itemId;

			[DebuggerNonUserCode]
			internal SellKeepsOtherItem(string itemId)
			{
				this.itemId = itemId;
			}

			public override bool Invoke(DomainTypes.Inven i)
			{
				return !string.Equals(i.item.id, itemId);
			}
		}

		[Serializable]
		internal sealed class CollectMatchesItem : FSharpFunc<DomainTypes.Inven, bool>
		{
			public string itemId;

			[DebuggerNonUserCode]
			internal CollectMatchesItem(string itemId)
			{
				this.itemId = itemId;
			}

			public override bool Invoke(DomainTypes.Inven i)
			{
				return string.Equals(i.item.id, itemId);
			}
		}

		[Serializable]
		internal sealed class CollectKeepsOtherItem : FSharpFunc<DomainTypes.Inven, bool>
		{
			public string itemId;

			[DebuggerNonUserCode]
			internal CollectKeepsOtherItem(string itemId)
			{
				this.itemId = itemId;
			}

			public override bool Invoke(DomainTypes.Inven i)
			{
				return !string.Equals(i.item.id, itemId);
			}
		}

		[Serializable]
		internal sealed class ClearCollectedDisplay : FSharpFunc<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>
		{
			public string itemId;

			[DebuggerNonUserCode]
			internal ClearCollectedDisplay(string itemId)
			{
				this.itemId = itemId;
			}

			/// <summary>
			/// Empties slots that hold the id and leaves all other slots as they were.
			/// </summary>
			public override FSharpOption<DomainTypes.Display> Invoke(FSharpOption<DomainTypes.Display> d)
			{
				if (d == null)
				{
					return null;
				}
				DomainTypes.Display value = d.Value;
				if (!string.Equals(value.inven.item.id, itemId))
				{
					return d;
				}
				return null;
			}
		}

		[Serializable]
		internal sealed class FindItemToSell : FSharpFunc<DomainTypes.Inven, bool>
		{
			public string itemId;

			[DebuggerNonUserCode]
			internal FindItemToSell(string itemId)
			{
				this.itemId = itemId;
			}

			public override bool Invoke(DomainTypes.Inven i)
			{
				return string.Equals(i.item.id, itemId);
			}
		}

		[Serializable]
		internal sealed class IsFakeBrandCard : FSharpFunc<DomainTypes.Card, bool>
		{
			[DebuggerNonUserCode]
			internal IsFakeBrandCard()
			{
			}

			public override bool Invoke(DomainTypes.Card c)
			{
				return c.id.Contains("fakeBrand");
			}
		}

		[Serializable]
		internal sealed class IsNotHalfFakeBrandCard : FSharpFunc<DomainTypes.Card, bool>
		{
			[DebuggerNonUserCode]
			internal IsNotHalfFakeBrandCard()
			{
			}

			public override bool Invoke(DomainTypes.Card c)
			{
				return !string.Equals(c.id, "green_fakeBrandHalf");
			}
		}

		/// <summary>
		/// Holds half the brand estimate. Invoke passes it, together with the incoming price, to
		/// Card.add.
		/// </summary>
		[Serializable]
		internal sealed class AddPoint : FSharpFunc<double, double>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public double n;

			[DebuggerNonUserCode]
			internal AddPoint(double n)
			{
				this.n = n;
			}

			public override double Invoke(double price)
			{
				return Card.@add(this.n, price);
			}
		}

		/// <summary>
		/// A type function, so the finder can be specialized for any slot type. Specialize builds a
		/// FirstEmptyIndex bound to this instance.
		/// </summary>
		[Serializable]
		internal sealed class FirstEmptyFinder : FSharpTypeFunc
		{
			[DebuggerNonUserCode]
			internal FirstEmptyFinder()
			{
			}

			[DebuggerNonUserCode]
			public override object Specialize<T>()
			{
				return new FirstEmptyIndex<T>(this);
			}
		}

		[Serializable]
		internal sealed class FirstEmptyIndex<T> : OptimizedClosures.FSharpFunc<int, FSharpList<FSharpOption<T>>, FSharpOption<int>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FirstEmptyFinder owner;

			[DebuggerNonUserCode]
			internal FirstEmptyIndex(FirstEmptyFinder owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Walks the list with num as the index of the current head, adding one per step. It
			/// returns None at the end of the list and Some(num) at the first None head. Starting
			/// at 1 on [Some; None] returns 2.
			/// </summary>
			public override FSharpOption<int> Invoke(int num, FSharpList<FSharpOption<T>> li)
			{
				while (true)
				{
					if (li.TailOrNull == null)
					{
						return null;
					}
					if (li.HeadOrDefault == null)
					{
						return FSharpOption<int>.Some(num);
					}
					li = li.TailOrNull;
					num = num + 1;
				}
			}
		}

		[Serializable]
		internal sealed class IsNotRecommendedInItem : FSharpFunc<DomainTypes.Card, bool>
		{
			[DebuggerNonUserCode]
			internal IsNotRecommendedInItem()
			{
			}

			/// <summary>
			/// Removes any item card whose id contains "recommended". Its counterpart below applies
			/// the same test to the inventory card list.
			/// </summary>
			public override bool Invoke(DomainTypes.Card c)
			{
				return !c.id.Contains("recommended");
			}
		}

		[Serializable]
		internal sealed class IsNotRecommendedInInven : FSharpFunc<DomainTypes.Card, bool>
		{
			[DebuggerNonUserCode]
			internal IsNotRecommendedInInven()
			{
			}

			public override bool Invoke(DomainTypes.Card c)
			{
				return !c.id.Contains("recommended");
			}
		}

		[Serializable]
		internal sealed class StripRecommended : FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>
		{
			public string id;

			[DebuggerNonUserCode]
			internal StripRecommended(string id)
			{
				this.id = id;
			}

			/// <summary>
			/// Entries with another id are returned as they are. A matching entry is rebuilt with
			/// the same prices and flags, minus its recommended cards.
			/// </summary>
			public override DomainTypes.Inven Invoke(DomainTypes.Inven inv)
			{
				if (!string.Equals(inv.item.id, id))
				{
					return inv;
				}
				DomainTypes.Item item = inv.item;
				return new DomainTypes.Inven(inv.preprice, inv.customPrice, new DomainTypes.Item(item.id, item.imageId, item.name, ListModule.Filter<DomainTypes.Card>(new IsNotRecommendedInItem(), inv.item.cards), item.info), inv.lentOut, inv.inspected, ListModule.Filter<DomainTypes.Card>(new IsNotRecommendedInInven(), inv.cardlist));
			}
		}

		[Serializable]
		internal sealed class ClearDisplayById : FSharpFunc<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>
		{
			public string id;

			[DebuggerNonUserCode]
			internal ClearDisplayById(string id)
			{
				this.id = id;
			}

			/// <summary>
			/// A None slot stays None, a slot holding the id becomes None, and any other slot is
			/// kept.
			/// </summary>
			public override FSharpOption<DomainTypes.Display> Invoke(FSharpOption<DomainTypes.Display> a)
			{
				if (!FSharpOption<DomainTypes.Display>.get_IsSome(a))
				{
					return null;
				}
				if (string.Equals(a.Value.inven.item.id, id))
				{
					return null;
				}
				return a;
			}
		}

		[Serializable]
		internal sealed class ReplaceInven : FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>
		{
			public DomainTypes.Inven inven;

			public DomainTypes.Inven replacement;

			[DebuggerNonUserCode]
			internal ReplaceInven(DomainTypes.Inven inven, DomainTypes.Inven replacement)
			{
				this.inven = inven;
				this.replacement = replacement;
			}

			public override DomainTypes.Inven Invoke(DomainTypes.Inven inv)
			{
				// Matches on the item id, not reference, so every inventory entry with the same id is
				// replaced.
				if (string.Equals(inv.item.id, inven.item.id))
				{
					return replacement;
				}
				return inv;
			}
		}

		[Serializable]
		internal sealed class SetInvenPrice : FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>
		{
			public string itemId;

			public FSharpOption<double> price;

			[DebuggerNonUserCode]
			internal SetInvenPrice(string itemId, FSharpOption<double> price)
			{
				this.itemId = itemId;
				this.price = price;
			}

			/// <summary>
			/// Replaces only customPrice. preprice, the item and the flags are carried over.
			/// </summary>
			public override DomainTypes.Inven Invoke(DomainTypes.Inven x)
			{
				if (!string.Equals(x.item.id, itemId))
				{
					return x;
				}
				return new DomainTypes.Inven(x.preprice, price, x.item, x.lentOut, x.inspected, x.cardlist);
			}
		}

		[Serializable]
		internal sealed class SetDisplayPrice : FSharpFunc<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>
		{
			public string itemId;

			public FSharpOption<double> price;

			[DebuggerNonUserCode]
			internal SetDisplayPrice(string itemId, FSharpOption<double> price)
			{
				this.itemId = itemId;
				this.price = price;
			}

			public override FSharpOption<DomainTypes.Display> Invoke(FSharpOption<DomainTypes.Display> x)
			{
				if (x == null)
				{
					return null;
				}
				DomainTypes.Display value = x.Value;
				if (!string.Equals(value.inven.item.id, itemId))
				{
					// A non-matching slot is rewrapped in a new Some around the same Display.
					return FSharpOption<DomainTypes.Display>.Some(value);
				}
				DomainTypes.Inven inven = value.inven;
				// The forced flag of the slot is kept as it was.
				return FSharpOption<DomainTypes.Display>.Some(new DomainTypes.Display(new DomainTypes.Inven(inven.preprice, price, inven.item, inven.lentOut, inven.inspected, inven.cardlist), value.forced));
			}
		}

		[Serializable]
		internal sealed partial class IgnoreInven<T> : FSharpFunc<T, Unit>
		{
			[DebuggerNonUserCode]
			internal IgnoreInven()
			{
			}
		}

		[Serializable]
		internal sealed class IsOverdue : FSharpFunc<DomainTypes.Loan, bool>
		{
			[DebuggerNonUserCode]
			internal IsOverdue()
			{
			}

			public override bool Invoke(DomainTypes.Loan l)
			{
				// Loan.overdue counts the missed interest payments. A loan counts as overdue from
				// 3.
				return l.overdue >= 3;
			}
		}

		[Serializable]
		internal sealed class IsOccupiedDisplay : FSharpFunc<FSharpOption<DomainTypes.Display>, bool>
		{
			[DebuggerNonUserCode]
			internal IsOccupiedDisplay()
			{
			}

			public override bool Invoke(FSharpOption<DomainTypes.Display> d)
			{
				return FSharpOption<DomainTypes.Display>.get_IsSome(d);
			}
		}

		[Serializable]
		internal sealed class IsBoughtGenuineBrand : FSharpFunc<Tuple<int, DomainTypes.Record>, bool>
		{
			public string id;

			[DebuggerNonUserCode]
			internal IsBoughtGenuineBrand(string id)
			{
				this.id = id;
			}

			/// <summary>
			/// Only Bought records count; Sold and Disposed records give false.
			/// </summary>
			public override bool Invoke(Tuple<int, DomainTypes.Record> his)
			{
				DomainTypes.Record record = his.Item2;
				if (!record.IsBought)
				{
					return false;
				}
				DomainTypes.Bought bought = ((DomainTypes.Record.Bought)record).item;
				if (ItemFunctions.isFake(bought.item))
				{
					return false;
				}
				return ItemFunctions.hasCard(this.id, bought.item);
			}
		}

		[Serializable]
		internal sealed class IsBoughtGray : FSharpFunc<Tuple<int, DomainTypes.Record>, bool>
		{
			public string id;

			[DebuggerNonUserCode]
			internal IsBoughtGray(string id)
			{
				this.id = id;
			}

			public override bool Invoke(Tuple<int, DomainTypes.Record> his)
			{
				DomainTypes.Record record = his.Item2;
				if (!record.IsBought)
				{
					return false;
				}
				return ItemFunctions.hasCard(this.id, ((DomainTypes.Record.Bought)record).item.item);
			}
		}

		[Serializable]
		internal sealed class EstimatedPrice : FSharpFunc<DomainTypes.Inven, double>
		{
			[DebuggerNonUserCode]
			internal EstimatedPrice()
			{
			}

			public override double Invoke(DomainTypes.Inven i)
			{
				// The estimate comes from the item alone. The entry's card list and custom price
				// are not read.
				return Infoscreen.estimateItemPrice(i.item);
			}
		}

		[Serializable]
		internal sealed class IsFilledDisplay : FSharpFunc<FSharpOption<DomainTypes.Display>, bool>
		{
			[DebuggerNonUserCode]
			internal IsFilledDisplay()
			{
			}

			public override bool Invoke(FSharpOption<DomainTypes.Display> d)
			{
				return FSharpOption<DomainTypes.Display>.get_IsSome(d);
			}
		}

		[Serializable]
		internal sealed class IsSomeDisplay : FSharpFunc<FSharpOption<DomainTypes.Display>, bool>
		{
			[DebuggerNonUserCode]
			internal IsSomeDisplay()
			{
			}

			public override bool Invoke(FSharpOption<DomainTypes.Display> d)
			{
				return FSharpOption<DomainTypes.Display>.get_IsSome(d);
			}
		}

		[Serializable]
		internal sealed class GrayIdOfDisplay : FSharpFunc<FSharpOption<DomainTypes.Display>, string>
		{
			[DebuggerNonUserCode]
			internal GrayIdOfDisplay()
			{
			}

			/// <summary>
			/// Reads Value without a None check, so it is only applied to lists already filtered
			/// down to filled slots.
			/// </summary>
			public override string Invoke(FSharpOption<DomainTypes.Display> i)
			{
				return ItemFunctions.getGray(i.Value.inven.item).id;
			}
		}

		[Serializable]
		internal sealed class DisplayHasGray : FSharpFunc<FSharpOption<DomainTypes.Display>, bool>
		{
			[DebuggerNonUserCode]
			internal DisplayHasGray()
			{
			}

			public override bool Invoke(FSharpOption<DomainTypes.Display> i)
			{
				// Also reads Value directly; eyeShopping filters down to filled slots before using
				// it.
				return ItemFunctions.hasGray(i.Value.inven.item);
			}
		}

		[Serializable]
		internal sealed class DisplayHasGrayId : FSharpFunc<FSharpOption<DomainTypes.Display>, bool>
		{
			public string g;

			[DebuggerNonUserCode]
			internal DisplayHasGrayId(string g)
			{
				this.g = g;
			}

			/// <summary>
			/// Handles None itself, since it runs over the unfiltered display list.
			/// </summary>
			public override bool Invoke(FSharpOption<DomainTypes.Display> d)
			{
				bool hasGray;
				if (FSharpOption<DomainTypes.Display>.get_IsSome(d))
				{
					hasGray = ItemFunctions.hasGray(d.Value.inven.item);
				}
				else
				{
					hasGray = false;
				}
				if (!hasGray)
				{
					return false;
				}
				return string.Equals(ItemFunctions.getGray(d.Value.inven.item).id, this.g);
			}
		}
	}
}
