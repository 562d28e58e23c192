/*
 * Builds the opening dialogue of a generated pawnshop customer as an ordered F# list of message
 * keys, chosen from the pawnshop state, the customer's personality, the item and an optional
 * modifier. Small predicates and switches grade the shop (display, inventory marks, broken level)
 * and the item's difficulty, and each one maps a case to a fixed key or number. generateIntro
 * first bumps the "genHaggleNum" counter and uses onPawnshop to collect store-condition keys in a
 * fixed order. It then joins a greeting, an optional badge line, the weekly line, the item
 * suggestion and "ItemSpecificIntro", and ends with either a history key or store keys, unless a
 * modifier replaces the whole list. Several steps draw from the shared rnd, so two calls with
 * equal inputs can give different lists.
 */
using System;
using System.Globalization;
using System.Linq;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static VelmeRix.NoUmbrellasAllowed.CharType;
using static VelmeRix.NoUmbrellasAllowed.GeneralUtils;
using static VelmeRix.NoUmbrellasAllowed.Infoscreen;
using static VelmeRix.NoUmbrellasAllowed.ItemFunctions;
using static VelmeRix.NoUmbrellasAllowed.GenerativeInfoscreen;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class GenerativeCustomer
    {
        /// <summary>
        /// gen list with multiple line messages
        /// </summary>
        public static FSharpList<T> onPawnshop<A, T>(A p, FSharpFunc<A, bool> condition, T say, FSharpList<T> list)
        {
            // The condition is run on p only, so the same accumulating list can be threaded
            // through many checks: a false check hands the list back unchanged.
            if (condition.Invoke(p))
            {
                // The key goes at the end, so repeated calls keep the order of the checks; for
                // example [a] plus a passing check for b gives [a; b]. The input list itself is
                // left untouched and a new list is returned.
                return ListModule.Append(list, FSharpList<T>.Cons(say, FSharpList<T>.Empty));
            }

            return list;
        }
        /// <summary>
        /// when the store is badly broken, fewer customers come
        /// </summary>
        /// <returns>the number of costomer coming</returns>
        public static int todaysCustomer(DomainTypes.Pawnshop pawnshop)
        {
            // A broken level of 3 or more halves the day's customers: level 2 gives 4 customers
            // and level 3 gives 2.
            if (getIntGlobalVar("storeBrokenLevel", pawnshop) >= 3)
            {
                return 2;
            }
            return 4;
        }
        /// <summary>
        /// function to generate difficulty level of item
        /// </summary>
        public static int itemDifficulty(Item item)
        {
            // The first arm that matches wins, so order sets the score: an item with the
            // gray_watch card scores 11 whatever else it has, and a level8 item that also has a
            // jewel scores 8, not 7.
            return (item) switch {
                Item i when hasCard("gray_watch", i) => 11,
                Item i when isLevel(ItemFunctions.level10, i) => 10,
                Item i when isLevel(ItemFunctions.level8, i) => 8,
                Item i when isLevel(ItemFunctions.level7, i) || hasMovement.Invoke(i) || hasJewel.Invoke(i) => 7,
                Item i when isLevel(ItemFunctions.level6, i) => 6,
                Item i when isLevel(ItemFunctions.level5, i) => 5,
                Item i when hasFigure.Invoke(i) || hasCard("gray_umbrella", i) => 4,
                Item i when hasHistory.Invoke(i) => 3,
                Item i when hasCondition.Invoke(i) => 2,
                _ => 1};
        }
        /// <summary>
        /// function to generate maximam difficulty of item allowed according to the variables in pawnshops
        /// </summary>
        public static Tuple<int, int> itemDifficultyByPawnshop(DomainTypes.Pawnshop p) =>
            ((p) switch {
                DomainTypes.Pawnshop pp when pp.date >= 17 => (p.globalVars.TryFind("getScrew")) switch {FSharpOption<string> g when g.Value.Equals("true") => 11, FSharpOption<string> _ => 11, _ => 10},
                DomainTypes.Pawnshop pp when pp.date >= 16 => 8,
                DomainTypes.Pawnshop pp when pp.date >= 11 => 7,
                DomainTypes.Pawnshop pp when pp.date >= 8 => 6,
                DomainTypes.Pawnshop pp when pp.date >= 6 => 5,
                DomainTypes.Pawnshop pp when pp.date >= 5 => 4,
                DomainTypes.Pawnshop pp when pp.date >= 4 => 3,
                _ => (p.globalVars.TryFind("dayOneItemDiff")) switch {FSharpOption<string> _ => 2, _ => 1},
            })
            switch
            {
                // The day-based maximum becomes a (minimum, maximum) pair, where only a maximum of
                // 1 pins the minimum to 1. For example, date 16 gives 8, so (2, 8), and date 3
                // with "dayOneItemDiff" set gives 2, so (2, 2); without it the result is (1, 1).
                var result when result == 1 => Tuple.Create(1, 1),
                var result => Tuple.Create(2, result),
            };
        /// <summary>
        /// function to generate if the customer is strict when saying back item
        /// </summary>
        public static int customerDifficulty(DomainTypes.Personality personality) =>
            personality switch
            {
                DomainTypes.Personality.Accepting => 10,
                _ => 1,
            };
        /// <summary>
        /// function to generate if the customer is aggressive at the beginning
        /// </summary>
        public static string genHi(DomainTypes.Personality p) =>
            (p) switch {
                DomainTypes.Personality.Active => "gen_HiActive", _ => "gen_HiNotActive",};
        /// <returns>
        /// true if store has less than 4 items in the display and false if it has 4 or more
        /// </returns>
        public static bool storeDisplayEmpty(DomainTypes.Pawnshop p) => p.display.Where(d => FSharpOption<DomainTypes.Display>.get_IsSome(d)).Count() <= 3;
        /// <returns>
        /// true if store has more than or equal to 4 expensive items in the display and false if it has otherwise
        /// </returns>
        public static bool storeDisplayExpensive(DomainTypes.Pawnshop p) =>
            p.display
             // display has inventory
            .Where(d => FSharpOption<DomainTypes.Display>.get_IsSome(d))
             // display has price
            .Where(d => FSharpOption<double>.get_IsSome(d.Value.inven.customPrice))
             // display has price / cost
            .Where(d => d.Value.inven.customPrice.Value / estimateItemPrice(d.Value.inven.item) > 1.3)
            .Count() >= 4;
        public static FSharpFunc<A, Unit> storeFailDealFail<A>(DomainTypes.Pawnshop p) =>
            FSharpFunc<A, Unit>.FromConverter(_ => {return null;});
        /// <returns>
        /// true if store has more than or equal to 4 fairlyDmg or novalue marked items in the inventory and false if it has otherwise
        /// </returns>
        public static bool storeFairlyDmg(DomainTypes.Pawnshop p) =>
            p.inven.Where(i => hasCard("blue_fairlydmg", i.item) || hasCard("blue_novalue", i.item)).Count() >= 4;
        /// <returns>
        /// true if store has more than or equal to 4 unpop marked items in the inventory and false if it has otherwise
        /// </returns>
        public static bool storeUnPop(DomainTypes.Pawnshop p) =>
            p.inven.Where(i => hasCard("blue_unpop", i.item)).Count() >= 4;
        /// <returns>
        /// true if store has more than or equal to 2 fake items in the inventory and false if it has otherwise
        /// </returns>
        public static bool storeFake(DomainTypes.Pawnshop p) =>
            p.inven.Where(i => isFake(i.item)).Count() >= 2;
        /// <summary>
        /// function to suggest the item according to the personality and the estimated price
        /// </summary>
        public static string itemsuggest(DomainTypes.Personality p, Item i, DomainTypes.Pawnshop pawnshop) =>
            (p) switch {
                DomainTypes.Personality.Active => estimatePrice(generateInfo(pawnshop, i, p)) >= 500.0 ? "Gen_ItemActiveOver500" : "Gen_ItemActiveUnder500",
                _ => estimatePrice(generateInfo(pawnshop, i, p)) >= 500.0 ? "Gen_ItemNotActiveOver500" : "Gen_ItemNotActiveUnder500"};
        /// <param name="p">personality</param>
        public static string random(DomainTypes.Personality p) =>
            (p) switch {
                DomainTypes.Personality.Active => "Gen_RandomActive",
                _ => "Gen_RandomNotAcitve"};
        /// <summary>
        /// function to select a history of the day
        /// </summary>
        public static string history(DomainTypes.Pawnshop p) =>
            ((p) switch {
                DomainTypes.Pawnshop pp when maxChar(pp) == getScore(pp, DomainTypes.CharType.C) => p switch
                {
                    DomainTypes.Pawnshop pawnshop when pawnshop.date > 25 => "Gen_CharC2",
                    _ => "Gen_CharC1"
                },
                DomainTypes.Pawnshop pp when maxChar(pp) == getScore(pp, DomainTypes.CharType.B) => p switch
                {
                    DomainTypes.Pawnshop pawnshop when pawnshop.date > 25 => "Gen_CharB2",
                    _ => "Gen_CharB1"
                },
                DomainTypes.Pawnshop pp when maxChar(pp) == getScore(pp, DomainTypes.CharType.A) => p switch
                {
                    DomainTypes.Pawnshop pawnshop when pawnshop.date > 25 => (p.globalVars.TryFind("charA")) switch
                    {
                        FSharpOption<string> charA when charA.Value.Equals("true") => "Gen_CharA2",
                        _ => "Gen_CharA3",
                    },
                    _ => "Gen_CharA1"
                },
                _ => throw new CoreException("No CharType Max exists"),
            });
        /// <summary>
        /// function to return weekly intro content for the weeks 1 to 8
        /// </summary>
        public static FSharpList<string> weekly(DomainTypes.Pawnshop p)
        {
            // One draw picks the form of the weekly line below: under 0.4 gives no line, under 0.8
            // gives the plain week key, and the rest gives the detailed key. Dates 1–5 are week 1,
            // date 6 is week 2, and dates 36–40 are week 8.
            var rndRandom = rnd.NextDouble();
            // five days make a week
            var week = ((p.date - 1) / 5) + 1;
            // a week counts as passed when the week before succeeded or did not fail
            Func<int, bool> isPassed = w =>
             OptionModule.Exists(FSharpFunc<string, bool>.FromConverter(n => string.Equals(n, "true") || string.Equals(n, "True")), p.globalVars.TryFind($"Report.week{w - 1}succeeded")) ||
             OptionModule.Exists(FSharpFunc<string, bool>.FromConverter(n => string.Equals(n, "true") || string.Equals(n, "True")), p.globalVars.TryFind($"Report.week{w - 1}failed")) is false;
            // calculate ratio of found to target
            double target = double.Parse(Operators.DefaultArg(p.globalVars.TryFind("Report.target"), "90")?.Replace("_", ""), NumberStyles.Float, CultureInfo.InvariantCulture);
            // Both report values are stored as strings; underscores are stripped and parsing uses
            // the invariant culture, so "1_000" reads as 1000. A missing target counts as 90 and a
            // missing found count as 0.
            double found = double.Parse(Operators.DefaultArg(p.globalVars.TryFind("Report.found"), "0")?.Replace("_", ""), NumberStyles.Float, CultureInfo.InvariantCulture);
            double ratio = found / target;
            // to distinguish the wording
            string todayTime = isFriday(p) ? "_Fri" : "_MonThu";
            // The ratio picks a wording band; for example, found 63 of target 90 gives exactly
            // 0.7, which is not below 0.7, so "_Close", while 90 of 90 gives "_Above".
            string foundRatio = (ratio) switch
            {
                _ when ratio < 0.7 => "_Far",
                _ when ratio < 1 => "_Close",
                _ => "_Above"
            };
            // The after-fail suffix appears only on a Friday when the previous week is not counted
            // as passed by isPassed.
            string afterStory = ((p, week) switch
            {
                _ when !isFriday(p) => "",
                _ when isPassed(week) => "",
                _ => "_AfterFail"
            });
            // This suffix is used only for week 8 in the middle random branch, giving
            // "Gen_W8_choiHelp" or "Gen_W8withoutChoi".
            string helpedChoi = p.globalVars.TryFind("choiHelp") switch
            {
                FSharpOption<string> token when token != null && token.Value.Equals("true") || token.Value.Equals("True") => "_choiHelp",
                _ => "withoutChoi"
            };

            switch (rndRandom)
            {
                case double y1 when y1 < 0.4:
                    // An empty list adds nothing when generateIntro appends it, so this customer
                    // gets no weekly line.
                    return FSharpList<string>.Empty;
                case double y2 when y2 < 0.8:
                    // Weeks other than 8 get just "Gen_W" plus the number; a week past 8 still
                    // yields a key here.
                    return FSharpList<string>.Cons($"Gen_W{week}" + (week == 8 ? helpedChoi : "") , FSharpList<string>.Empty);
                default:
                    // Weeks 3 to 7 share one key family built from day part and ratio band, and
                    // only weeks 4 to 7 add the after-fail suffix. For example, Friday of week 4
                    // after a failed week 3 with ratio 0.5 gives "Gen_W37_Fri_Far_AfterFail". A
                    // week after 8 throws CoreException only in this branch.
                    return (week) switch{
                        var y when y == 1 || y == 2 => FSharpList<string>.Cons($"Gen_W{week}", FSharpList<string>.Empty),
                        var y when y == 3 => FSharpList<string>.Cons($"Gen_W37{todayTime}{foundRatio}", FSharpList<string>.Empty),
                        var y when y == 4 || y == 5 || y == 6 || y == 7 => FSharpList<string>.Cons($"Gen_W37{todayTime}{foundRatio}{afterStory}", FSharpList<string>.Empty),
                        var y when y == 8 => FSharpList<string>.Cons("Gen_W8", FSharpList<string>.Empty),
                        _ => throw new CoreException("no week after 8")
                    };
                }
            }
        /// intro sentence for shop and customer default intro cashier conformation
        public static Tuple<FSharpList<string>, DomainTypes.Pawnshop> generateIntro(FSharpOption<DomainTypes.Modifier> modifier, DomainTypes.Personality personality, Item item, DomainTypes.Pawnshop p)
        {
            // Each generated customer is one more haggle: genHaggleNum counts them for the checks
            // that compare haggles (back-to-back insisting).
            p = contextPlusPlus("genHaggleNum", p);
            // Each store check appends its key only when it holds, so the list always follows this
            // order, from broken store to fakes, and can hold any number of these keys from none
            // to all eight.
            var Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => storeBroken(s)), "Gen_StoreBroken", FSharpList<string>.Empty);
            Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => topReporter(s)), "Gen_TopReporter", Return);
            Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => topReported(s)), "Gen_TopReported", Return);
            Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => storeDisplayEmpty(s)), "Gen_StoreDisplayEmpty", Return);
            Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => storeDisplayExpensive(s)), "Gen_StoreDisplayExpensive", Return);
            Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => storeFairlyDmg(s)), "Gen_StoreFairlyDmg", Return);
            Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => storeUnPop(s)), "Gen_StoreUnpop", Return);
            Return = onPawnshop(p, FSharpFunc<DomainTypes.Pawnshop, bool>.FromConverter(s => storeFake(s)), "Gen_StoreFake", Return);
            // function to include history giving customer randomness
            Func<DomainTypes.Pawnshop, FSharpList<string>> historyAdder = pawnshop => (rnd.NextDouble(), maxChar(pawnshop) != getScore(pawnshop, DomainTypes.CharType.D) && pawnshop.date > 2) switch {
                (var a, true) when a > 0.5 => FSharpList<string>.Cons(history(pawnshop), FSharpList<string>.Empty),
                _ when Return.Length >= 2 => FSharpList<string>.Cons(Return.Head, FSharpList<string>.Empty),
                _ => Return,
            };
            Tuple<FSharpList<string>, DomainTypes.Pawnshop> intro;
            // Fixie customers skip greeting choice, weekly line, suggestion and store or history
            // keys, and get a fixed two-key opening.
            switch (personality)
            {
                case DomainTypes.Personality.Fixie:
                    intro = Tuple.Create(FSharpList<string>.Cons("Gen_FixieHi", FSharpList<string>.Cons("Gen_FixieItemLoad", FSharpList<string>.Empty)), p);
                    break;
                default:
                    var v = FSharpList<string>.Cons(genHi(personality), FSharpList<string>.Empty);
                    // The default intro is, in order: greeting, "Gen_Me_Badge" on a 0.6 draw when
                    // badgeBadge holds, the weekly line, the item suggestion, "ItemSpecificIntro",
                    // then historyAdder. historyAdder gives a history key on a draw above 0.5 when
                    // the top character score is not D's and the date is past 2; otherwise it
                    // keeps only the first store key when there are two or more, or all of them
                    // (zero or one).
                    intro = Tuple.Create(ListModule.Append(v, ListModule.Append(badgeBadge(p) && rnd.NextDouble() < 0.6 ? FSharpList<string>.Cons("Gen_Me_Badge", FSharpList<string>.Empty) : FSharpList<string>.Empty, ListModule.Append(weekly(p), ListModule.Append(FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Cons("ItemSpecificIntro", FSharpList<string>.Empty)), historyAdder(p))))), p);
                    break;
            }
            // An F# None option is null at runtime, so a null here means no modifier and the
            // computed intro is used.
            if (modifier == null)
            {
                return intro;
            }
            // Every modifier below drops the computed intro and builds its own short list, but the
            // random draws and the genHaggleNum increment above have already happened, and the
            // returned pawnshop still carries that increment.
            switch (modifier.Value.Tag)
            {
                // Both busy tags give the same list, with the busy key after "ItemSpecificIntro",
                // while the added-customer cases below put their key before it.
                case DomainTypes.Modifier.Tags.Busy:
                case DomainTypes.Modifier.Tags.DeceivingAsBusy:
                    return Tuple.Create(FSharpList<string>.Cons(genHi(personality), FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Cons("ItemSpecificIntro", FSharpList<string>.Cons("Gen_InitialBusy", FSharpList<string>.Empty)))), p);
                case DomainTypes.Modifier.Tags.AddedCustomerToday:
                    return Tuple.Create(FSharpList<string>.Cons(genHi(personality), FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Cons("Gen_addCustomerToday", FSharpList<string>.Cons("ItemSpecificIntro", FSharpList<string>.Empty)))), p);
                case DomainTypes.Modifier.Tags.AddedCustomerTomorrow:
                    return Tuple.Create(FSharpList<string>.Cons(genHi(personality), FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Cons("Gen_addCustomerTomorrow", FSharpList<string>.Cons("ItemSpecificIntro", FSharpList<string>.Empty)))), p);
                // Unlike the default intro, these reported moods add the badge line whenever
                // badgeBadge holds, with no random draw, and they omit "ItemSpecificIntro".
                case DomainTypes.Modifier.Tags.FrightenedReported:
                    return Tuple.Create(ListModule.Append(FSharpList<string>.Cons("Gen_FrightenedReportedHello", badgeBadge(p) ? FSharpList<string>.Cons("Gen_Badge_Badge", FSharpList<string>.Empty) : FSharpList<string>.Empty), FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Empty)), p);
                // The angry greeting never includes the badge line.
                case DomainTypes.Modifier.Tags.AngryReported:
                    return Tuple.Create(FSharpList<string>.Cons("Gen_Angry_Hi", FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Empty)), p);
                case DomainTypes.Modifier.Tags.ConfusedReported:
                    return Tuple.Create(ListModule.Append(FSharpList<string>.Cons("Gen_Confused_Hi", badgeBadge(p) ? FSharpList<string>.Cons("Gen_Badge_Badge", FSharpList<string>.Empty) : FSharpList<string>.Empty), FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Empty)), p);
                case DomainTypes.Modifier.Tags.FrustratedReported:
                    return Tuple.Create(ListModule.Append(FSharpList<string>.Cons("Gen_Frustrated_Hi", badgeBadge(p) ? FSharpList<string>.Cons("Gen_Badge_Badge", FSharpList<string>.Empty) : FSharpList<string>.Empty), FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Empty)), p);
                // This modifier keeps the item suggestion but swaps the greeting for a fixed one
                // and adds nothing else.
                case DomainTypes.Modifier.Tags.DarcyFriend:
                    return Tuple.Create(FSharpList<string>.Cons("Gen_Hi_Darcy", FSharpList<string>.Cons(itemsuggest(personality, item, p), FSharpList<string>.Empty)), p);
                // Any other modifier tag leaves the computed intro, including its random parts, as
                // the result.
                default:
                    return intro;
            }
        }
    }
}
