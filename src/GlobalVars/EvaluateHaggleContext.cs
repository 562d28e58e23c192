/*
 * Tracks and reports the player's haggling habits by reading the haggle history and keeping named
 * entries and global variables on the pawnshop. checkForInsists and checkForShakes return an
 * updated pawnshop, raising a count when the behaviour appears in this haggle and lowering it
 * otherwise. checkForInsists also stores the general haggle number of the last insisting haggle,
 * so insisting in consecutive haggles builds InsistStack. The report methods return booleans:
 * reportForInsists reads playerInsists, and reportForUnder30 compares suggested prices with
 * stamped prices through the two private helpers.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Numerics;
using DomainTypes = VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed.GlobalVars
{
    public static class EvaluateHaggleContext
    {
        public static DomainTypes.Pawnshop checkForInsists(DomainTypes.Haggle h, DomainTypes.Pawnshop p)
        {
            // The current general haggle number, compared below with the stored lastInsisted.
            int num = Pawnshop.getGenHaggleNum(p);
            FSharpOption<string> fSharpOption = p.globalVars.TryFind("lastInsisted");
            if (HaggleContextPrice.playerInsistedOnHaggle(h.history))
            {
                FSharpOption<string> fSharpOption2 = fSharpOption;
                // With no lastInsisted stored, the insist is counted, InsistStack starts at 1, and
                // this haggle's number is recorded.
                if (fSharpOption2 == null)
                {
                    string newVal = "InsistStack";
                    string val = "1";
                    DomainTypes.Pawnshop p2 = GeneralUtils.contextPlusPlus("playerInsists", p);
                    return GeneralUtils.saveGlobalVar(newVal, val, GeneralUtils.saveGlobalVar("lastInsisted", num.ToString(), p2));
                }
                FSharpOption<string> fSharpOption3 = fSharpOption2;
                string value = fSharpOption3.Value;
                // Zero only when the stored number is exactly one less than the current one, e.g.
                // lastInsisted 4 with num 5. lastInsisted 3 gives 1 and an equal number gives -1,
                // and both restart the stack. A non-numeric stored value makes ParseInt32 throw.
                int num2 = num - LanguagePrimitives.ParseInt32(value) - 1;
                switch (num2)
                {
                    case 0:
                        {
                            // Consecutive insist: playerInsists and InsistStack both rise, and
                            // lastInsisted moves to the current number.
                            DomainTypes.Pawnshop p3 = GeneralUtils.contextPlusPlus("InsistStack", GeneralUtils.contextPlusPlus("playerInsists", p));
                            return GeneralUtils.saveGlobalVar("lastInsisted", num.ToString(), p3);
                        }
                    default:
                        {
                            string newVal2 = "InsistStack";
                            string val2 = "1";
                            DomainTypes.Pawnshop p4 = GeneralUtils.contextPlusPlus("playerInsists", p);
                            return GeneralUtils.saveGlobalVar(newVal2, val2, GeneralUtils.saveGlobalVar("lastInsisted", num.ToString(), p4));
                        }
                }
            }
            // A haggle without insisting lowers playerInsists and sets InsistStack to 0 but leaves
            // lastInsisted unchanged.
            return GeneralUtils.saveGlobalVar("InsistStack", "0", GeneralUtils.contextMinusMinus("playerInsists", p));
        }

        public static bool reportForInsists(DomainTypes.Haggle h, DomainTypes.Pawnshop p)
        {
            if (HaggleContextPrice.playerInsistedOnHaggle(h.history))
            {
                FSharpOption<string> fSharpOption = p.globalVars.TryFind("playerInsists");
                if (fSharpOption != null)
                {
                    FSharpOption<string> fSharpOption2 = fSharpOption;
                    string value = fSharpOption2.Value;
                    // True only when this haggle contains an insist and the stored playerInsists
                    // is at least 3; a missing key gives false.
                    if (LanguagePrimitives.ParseInt32(value) >= 3)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        public static bool reportForUnder30<a>(DomainTypes.Haggle h, a p)
        {
            // True if any suggested price was at most 30% of the stamp in force, e.g. stamp 100
            // with suggestion 30 gives 0.3, which counts. No stamp or no suggestion gives an empty
            // list and false.
            return ListModule.Exists(FSharpFunc<double, bool>.FromConverter(ratio => ratio <= 0.3), stampedRatios(h.history));
        }

        public static DomainTypes.Pawnshop checkForShakes(DomainTypes.Haggle h, DomainTypes.Pawnshop p)
        {
            // Unlike checkForInsists, this keeps no extra global variable; the count simply rises
            // or falls with each call.
            return HaggleContextPrice.playerSuggestedOnHesitate(h.history) ? GeneralUtils.contextPlusPlus("playerShakes", p) : GeneralUtils.contextMinusMinus("playerShakes", p);
        }

        private static FSharpList<double> stampedRatios<b>(FSharpList<Tuple<b, DomainTypes.HaggleAction>> contexts)
        {
            // Entries before the first PriceStamp are skipped, so suggestions that precede any
            // stamp produce no ratio.
            while (!contexts.IsEmpty)
            {
                DomainTypes.HaggleAction action = contexts.Head.Item2;
                FSharpList<Tuple<b, DomainTypes.HaggleAction>> rest = contexts.Tail;
                if (action is DomainTypes.HaggleAction.PriceStamp stamp)
                {
                    return priceRatios(stamp.item, rest);
                }
                contexts = rest;
            }
            return FSharpList<double>.Empty;
        }

        private static FSharpList<double> priceRatios<b>(double price, FSharpList<Tuple<b, DomainTypes.HaggleAction>> contexts)
        {
            while (!contexts.IsEmpty)
            {
                DomainTypes.HaggleAction action = contexts.Head.Item2;
                FSharpList<Tuple<b, DomainTypes.HaggleAction>> rest = contexts.Tail;
                if (action is DomainTypes.HaggleAction.PriceStamp stamp)
                {
                    // A later stamp replaces the base price for the suggestions that follow it.
                    price = stamp.item;
                }
                else if (action is DomainTypes.HaggleAction.PlayerSuggestPrice suggestion)
                {
                    // Each suggestion is divided by the current base, e.g. Stamp 200, Suggest 50,
                    // Stamp 100, Suggest 20 yields 0.25 then 0.2.
                    return FSharpList<double>.Cons(suggestion.item / price, priceRatios(price, rest));
                }
                contexts = rest;
            }
            return FSharpList<double>.Empty;
        }
    }
}
