/*
 * Tallies and acts on item cards in a Pawnshop value: each operation takes a Pawnshop and returns
 * a pair of an integer result and the resulting Pawnshop. The operations scan the inventory, the
 * display slots or the dated history for items carrying a named card. Depending on the operation,
 * they leave the state as is, collect matching items at a fixed price, or record flags in
 * globalVars. The flag-setting paths build a new Pawnshop that differs only in globalVars, so
 * callers must carry forward the returned Pawnshop.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed
{
	[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
	public static class RunnableList
	{
		/// <summary>
		/// Name-to-operation table whose entries have the same Pawnshop-to-(int, Pawnshop) shape as
		/// the public methods here; its value comes from the module's startup code.
		/// </summary>
		[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
		public static FSharpMap<string, FSharpFunc<DomainTypes.Pawnshop, Tuple<int, DomainTypes.Pawnshop>>> runnables => StartupCode.NoUmbrellasAllowed.RunnableList.runnables;

		public static Tuple<int, DomainTypes.Pawnshop> testForSale(DomainTypes.Pawnshop p)
		{
			// Counts inventory entries whose item has the gray_umbrella card and returns the
			// Pawnshop untouched, so three such entries give (3, p).
			return new Tuple<int, DomainTypes.Pawnshop>(ListModule.Length(ListModule.Filter(FSharpFunc<Inven, bool>.FromConverter((Inven i) => ItemFunctions.hasCard("gray_umbrella", i.item)), p.inven)), p);
		}

		public static FSharpFunc<Tuple<a, b>, b> fromRunnable<a, b>()
		{
			// Projects a (result, state) pair to its state, so one runnable's output can feed the
			// next when the integer is not needed.
			return FSharpFunc<Tuple<a, b>, b>.FromConverter((Tuple<a, b> tupledArg) => tupledArg.Item2);
		}

		public static Tuple<int, DomainTypes.Pawnshop> forfeitGrayUmbrella(DomainTypes.Pawnshop p)
		{
			int count;
			FSharpList<Inven> invens = p.inven;
			FSharpList<Inven> inputArray = invens;
			// The count is taken from the inventory as it was on entry, before the fold collects
			// anything.
			count = ListModule.Length(ListModule.Filter(FSharpFunc<Inven, bool>.FromConverter((Inven i) => ItemFunctions.hasCard("gray_umbrella", i.item)), inputArray));
			DomainTypes.Pawnshop pawnshop;
			// Each matching item is collected at a fixed price of 50.0, keyed by its id value;
			// two umbrellas mean two collections.
			DomainTypes.Pawnshop folded = ListModule.Fold(FuncConvert.FromFunc((DomainTypes.Pawnshop P, Inven i) => ItemFunctions.hasCard("gray_umbrella", i.item) ? Pawnshop.collectItemWithCustomPrice(50.0, i.item.id, P) : P), p, p.inven);
			DomainTypes.Pawnshop collected = folded;
			// The flag is written on the collected state in both branches; with zero matches the
			// fold changes nothing and "false" is stored.
			if (count == 0)
			{
				DomainTypes.Pawnshop pawnshop2 = GeneralUtils.saveGlobalVar("umbrellaForfeited", "false", collected);
				pawnshop = pawnshop2;
			}
			else
			{
				pawnshop = GeneralUtils.saveGlobalVar("umbrellaForfeited", "true", collected);
			}
			return new Tuple<int, DomainTypes.Pawnshop>(count, pawnshop);
		}

		public static Tuple<int, DomainTypes.Pawnshop> forfeitFakeBesch(DomainTypes.Pawnshop p)
		{
			// Only items carrying all three cards qualify, so a gray_watch lacking green_fakeBrand
			// is skipped. Each qualifying item is collected at 200.0, and the returned count
			// equals the number collected.
			FSharpList<Inven> inputList = ListModule.Filter(FSharpFunc<Inven, bool>.FromConverter((Inven i) => ItemFunctions.hasCard("gray_watch", i.item) && ItemFunctions.hasCard("green_besch", i.item) && ItemFunctions.hasCard("green_fakeBrand", i.item)), p.inven);
			return new Tuple<int, DomainTypes.Pawnshop>(ListModule.Length(inputList), ListModule.Fold(FuncConvert.FromFunc((DomainTypes.Pawnshop pp, Inven i) => Pawnshop.collectItemWithCustomPrice(200.0, i.item.id, pp)), p, inputList));
		}

		public static Tuple<int, DomainTypes.Pawnshop> soldGrayUmbrella(DomainTypes.Pawnshop p)
		{
			FSharpFunc<Tuple<int, Record>, int> f = FSharpFunc<Tuple<int, Record>, int>.FromConverter(delegate (Tuple<int, Record> h)
			{
				Tuple<int, Record> tuple = h;
				// A Sold record counts only when its number equals p.date minus one, e.g. with
				// p.date = 5 only entries tagged 4 match; any other record kind yields 0.
				return (!(tuple.Item2 is Record.Sold sold) || tuple.Item1 != p.date - 1) ? 0 : (ItemFunctions.hasCard("gray_umbrella", sold.item.item) ? 1 : 0);
			});
			// Takes the first history entry the predicate scores as 1; only whether one exists
			// matters below.
			FSharpOption<Tuple<int, Record>> sold2 = ListModule.TryFind(FSharpFunc<Tuple<int, Record>, bool>.FromConverter((Tuple<int, Record> h) => f.Invoke(h) == 1), p.history);
			// Display slots are options in which null marks an empty slot, so an empty slot is
			// skipped before its item is read.
			bool v = ListModule.Exists(FSharpFunc<FSharpOption<DomainTypes.Display>, bool>.FromConverter((FSharpOption<DomainTypes.Display> d) => d != null && ItemFunctions.hasCard("gray_umbrella", d.Value.inven.item)), p.display);
			Tuple<bool, FSharpOption<Tuple<int, Record>>> tuple2 = new Tuple<bool, FSharpOption<Tuple<int, Record>>>(v, sold2);
			// A sale on the previous date takes precedence: it reports 1 and forces
			// displayedGrayUmbrella to "0" even when an umbrella is also on display.
			if (tuple2.Item2 != null)
			{
				return new Tuple<int, DomainTypes.Pawnshop>(1, new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars.Add("soldGrayUmbrella", "1").Add("displayedGrayUmbrella", "0"), p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList));
			}
			if (tuple2.Item1)
			{
				// Displayed but not sold reports 0, since the returned number tracks only the
				// sale.
				return new Tuple<int, DomainTypes.Pawnshop>(0, new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars.Add("soldGrayUmbrella", "0").Add("displayedGrayUmbrella", "1"), p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList));
			}
			return new Tuple<int, DomainTypes.Pawnshop>(0, new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars.Add("soldGrayUmbrella", "0").Add("displayedGrayUmbrella", "0"), p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList));
		}

		public static Tuple<int, DomainTypes.Pawnshop> displayedGrayUmbrella(DomainTypes.Pawnshop p)
		{
			bool flag = ListModule.Exists(FSharpFunc<FSharpOption<DomainTypes.Display>, bool>.FromConverter((FSharpOption<DomainTypes.Display> d) => d != null && ItemFunctions.hasCard("gray_umbrella", d.Value.inven.item)), p.display);
			// Uses the same display check as soldGrayUmbrella but returns 1 when an umbrella is
			// shown, and writes only displayedGrayUmbrella, leaving any soldGrayUmbrella value as
			// it was.
			return flag ? new Tuple<int, DomainTypes.Pawnshop>(1, new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars.Add("displayedGrayUmbrella", "1"), p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList)) : new Tuple<int, DomainTypes.Pawnshop>(0, new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars.Add("displayedGrayUmbrella", "0"), p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList));
		}
	}
}
