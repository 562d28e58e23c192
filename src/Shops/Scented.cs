/*
 * Runs a flower stand and its active-flower effect, keeping all state in pawnshop global
 * variables. Flower.slot1 to Flower.slot3 hold the offered flower numbers, with 0 meaning empty.
 * Flower.type holds the active flower, with 0 meaning none, and Flower.life is its countdown.
 * displayFlowers refills empty slots, buyFlower activates a flower and empties the slots showing
 * it, checkFlower ticks the countdown, and checkFlower4 applies flower 4 during a haggle. Updates
 * come back as the returned Pawnshop, which callers must carry forward.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using System;
using System.Diagnostics;

namespace VelmeRix.NoUmbrellasAllowed.Shops
{
    public static partial class Scented
    {
        /// <summary>
        /// Writes 0 into Flower.slot{i} when that slot holds flower slotNo, and otherwise returns p
        /// as it was. For example, with slot 2 holding 5, checkSold(2, 5, p) empties slot 2 and
        /// checkSold(2, 4, p) returns p.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
        public static DomainTypes.Pawnshop checkSold(int i, int slotNo, DomainTypes.Pawnshop p)
        {
            string key = "Flower.slot" + i.ToString();
            int intGlobalVar0 = GeneralUtils.getIntGlobalVar0(key, p);

            if (intGlobalVar0 == slotNo)
            {
                return GeneralUtils.saveGlobalVar(key, "0", p);
            }

            return p;
        }

        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static DomainTypes.Haggle checkFlower4(DomainTypes.Haggle haggle, DomainTypes.Pawnshop p)
        {
            // The effect applies only while flower type 4 is active and the item's tier-1
            // condition card matches the one on haggle.customer.knownCards.
            bool flower4 = GeneralUtils.getIntGlobalVar("Flower.type", p) == 4;
            bool hasConditions = ItemFunctions.hasOnlyTier1Condition(haggle.item)
                && OptionModule.IsSome(Infoscreen.getTier1Condition(haggle.item.cards))
                && OptionModule.IsSome(Infoscreen.getTier1Condition(haggle.customer.knownCards));
            // The && short-circuit means .Value is read only after both options were found to be
            // Some.
            bool sameCondition = hasConditions && string.Equals(Infoscreen.getTier1Condition(haggle.item.cards).Value.id, Infoscreen.getTier1Condition(haggle.customer.knownCards).Value.id);

            if (!(flower4 && sameCondition))
                return haggle;

            double rnd = GeneralUtils.rnd.NextDouble();
            FSharpOption<DomainTypes.Card> condition = Infoscreen.getTier1Condition(haggle.item.cards);

            // An F# None option is represented as null, so this test catches an item without a
            // tier-1 condition.
            if (condition == null)
                throw new CoreException("Item with no condition");

            DomainTypes.Card card = condition.Value;

            // Shifts the condition one step. blue_novalue always rises and blue_perfect always
            // drops, while the two middle conditions rise when rnd <= 0.6 and fall otherwise. For
            // example, blue_slightdmg becomes blue_perfect with rnd 0.3 and blue_fairlydmg with
            // rnd 0.8.
            if (string.Equals(card.id, "blue_novalue"))
                return Haggle.overwriteItemAndInfoscreen(p.cardList["blue_fairlydmg"], haggle);

            if (string.Equals(card.id, "blue_fairlydmg"))
                return Haggle.overwriteItemAndInfoscreen((rnd <= 0.6) ? p.cardList["blue_slightdmg"] : p.cardList["blue_novalue"], haggle);

            if (string.Equals(card.id, "blue_slightdmg"))
                return Haggle.overwriteItemAndInfoscreen((rnd <= 0.6) ? p.cardList["blue_perfect"] : p.cardList["blue_fairlydmg"], haggle);

            if (string.Equals(card.id, "blue_perfect"))
                return Haggle.overwriteItemAndInfoscreen(p.cardList["blue_slightdmg"], haggle);

            throw new CoreException("Invalid tier 1 condition");
        }

        /// <summary>
        /// Gives each available flower a fresh Guid key and returns the one with the smallest key,
        /// a uniform random pick. F# List.minBy throws on an empty list.
        /// </summary>
        public static int getFlower(DomainTypes.Pawnshop p)
        {
            FSharpFunc<int, Guid> func = new Scented.RandomKey();
            FSharpList<int> source = getAvailableFlowers(p);
            return ListModule.MinBy<int, Guid>(func, source);
        }

        /// <summary>
        /// Shuffles by sorting on fresh Guids and takes the first two entries, so the list needs at
        /// least two elements.
        /// </summary>
        public static Tuple<int, int> getTwoFlowers(DomainTypes.Pawnshop p)
        {
            FSharpList<int> sorted = ListModule.SortBy<int, Guid>(new Scented.RandomSortKey(), getAvailableFlowers(p));
            return Tuple.Create(sorted[0], sorted[1]);
        }

        /// <summary>
        /// Sets Flower.type to i and Flower.life to 3, then runs checkSold on slots 1, 2 and 3 so
        /// that every slot showing flower i is emptied. The calls are nested, so the innermost save
        /// runs first.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static DomainTypes.Pawnshop buyFlower(int i, DomainTypes.Pawnshop p)
        {
            return checkSold(3, i, checkSold(2, i, checkSold(1, i, GeneralUtils.saveGlobalVar("Flower.life", "3", GeneralUtils.saveGlobalVar("Flower.type", i.ToString(), p)))));
        }

        [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
        public static DomainTypes.Pawnshop saveFlowers(int slot1, int slot2, int slot3, DomainTypes.Pawnshop p)
        {
            return GeneralUtils.saveGlobalVar("Flower.slot3", slot3.ToString(), GeneralUtils.saveGlobalVar("Flower.slot2", slot2.ToString(), GeneralUtils.saveGlobalVar("Flower.slot1", slot1.ToString(), p)));
        }

        /// <summary>
        /// Computes the three flowers to show without saving anything. With exactly one empty slot,
        /// the active flower fills it: slots (5, 0, 7) with type 4 give (5, 4, 7). With two or more
        /// empty slots the result is (1, 2, 3), and with none the stored slots are returned.
        /// </summary>
        public static Tuple<int, int, int> getFlowerList(DomainTypes.Pawnshop p)
        {
            int intGlobalVar0 = GeneralUtils.getIntGlobalVar0("Flower.slot1", p);
            int intGlobalVar0_2 = GeneralUtils.getIntGlobalVar0("Flower.slot2", p);
            int intGlobalVar0_3 = GeneralUtils.getIntGlobalVar0("Flower.slot3", p);
            int intGlobalVar0_4 = GeneralUtils.getIntGlobalVar0("Flower.type", p);
            // getFlower runs even when no slot is empty, so every call needs at least one
            // available flower.
            int active = (intGlobalVar0_4 == 0) ? getFlower(p) : intGlobalVar0_4;
            var tuple = Tuple.Create(intGlobalVar0, intGlobalVar0_2, intGlobalVar0_3, p.date);

            // Below 6 on p.date, the stand always offers flowers 1, 2 and 3.
            if (tuple.Item4 < 6)
            {
                return Tuple.Create(1, 2, 3);
            }

            switch (tuple.Item1)
            {
                case 0:
                    if (tuple.Item2 == 0 || tuple.Item3 == 0)
                    {
                        return Tuple.Create(1, 2, 3);
                    }

                    return Tuple.Create(active, tuple.Item2, tuple.Item3);
                default:
                    switch (tuple.Item2)
                    {
                        case 0:
                            return (tuple.Item3 == 0) ? Tuple.Create(1, 2, 3) : Tuple.Create(tuple.Item1, active, tuple.Item3);
                        default:
                            return (tuple.Item3 == 0) ? Tuple.Create(tuple.Item1, tuple.Item2, active) : Tuple.Create(tuple.Item1, tuple.Item2, tuple.Item3);
                    }
            }
        }

        /// <summary>
        /// Decrements Flower.life and resets Flower.type to 0 when the count lands exactly on 0.
        /// After buyFlower sets the count to 3, the third call clears the active flower.
        /// </summary>
        public static DomainTypes.Pawnshop checkFlower(DomainTypes.Pawnshop p)
        {
            DomainTypes.Pawnshop p2 = GeneralUtils.contextMinusMinus("Flower.life", p);
            return GeneralUtils.getIntGlobalVar("Flower.life", p2) == 0 ? GeneralUtils.saveGlobalVar("Flower.type", "0", p2) : p2;
        }

        /// <summary>
        /// From date 6 on, two empty slots get the first two entries of a shuffle in slot order,
        /// and one empty slot gets a single random pick. For example, (0, 5, 0) becomes (a, 5, b).
        /// Full slots return p unchanged.
        /// </summary>
        public static DomainTypes.Pawnshop displayFlowers(DomainTypes.Pawnshop p)
        {
            int intGlobalVar0 = GeneralUtils.getIntGlobalVar0("Flower.slot1", p);
            int intGlobalVar0_2 = GeneralUtils.getIntGlobalVar0("Flower.slot2", p);
            int intGlobalVar0_3 = GeneralUtils.getIntGlobalVar0("Flower.slot3", p);
            int intGlobalVar0_4 = GeneralUtils.getIntGlobalVar0("Flower.type", p);
            var tuple = Tuple.Create(intGlobalVar0, intGlobalVar0_2, intGlobalVar0_3, p.date);

            // On first run, with all slots empty, the stand is seeded with 1, 2, 3 before the
            // threshold on p.date is checked.
            if (tuple.Item1 == 0 && tuple.Item2 == 0 && tuple.Item3 == 0)
            {
                return saveFlowers(1, 2, 3, p);
            }

            // While p.date is below 6, slots emptied by buyFlower stay empty here, and
            // getFlowerList shows (1, 2, 3) in the meantime.
            if (tuple.Item4 < 6)
            {
                return p;
            }

            switch (tuple.Item1)
            {
                case 0:
                    switch (tuple.Item2)
                    {
                        case 0:
                            {
                                Tuple<int, int> twoFlowers = getTwoFlowers(p);
                                return saveFlowers(twoFlowers.Item1, twoFlowers.Item2, tuple.Item3, p);
                            }
                        default:
                            switch (tuple.Item3)
                            {
                                case 0:
                                    {
                                        int item2 = tuple.Item2;
                                        Tuple<int, int> twoFlowers2 = getTwoFlowers(p);
                                        return saveFlowers(twoFlowers2.Item1, item2, twoFlowers2.Item2, p);
                                    }
                                default:
                                    return saveFlowers(getFlower(p), tuple.Item2, tuple.Item3, p);
                            }
                    }
                default:
                    switch (tuple.Item2)
                    {
                        case 0:
                            {
                                switch (tuple.Item3)
                                {
                                    case 0:
                                        {
                                            int item6 = tuple.Item1;
                                            Tuple<int, int> twoFlowers3 = getTwoFlowers(p);
                                            return saveFlowers(item6, twoFlowers3.Item1, twoFlowers3.Item2, p);
                                        }
                                    default:
                                        return saveFlowers(tuple.Item1, getFlower(p), tuple.Item3, p);
                                }
                            }
                        default:
                            if (tuple.Item3 == 0)
                            {
                                return saveFlowers(tuple.Item1, tuple.Item2, getFlower(p), p);
                            }
                            return p;
                    }
            }
        }

        /// <summary>
        /// Compares an int with the i fixed at construction.
        /// </summary>
        [Serializable]
        internal sealed class SlotEquals : FSharpFunc<int, bool>
        {
            public int i;

            [DebuggerNonUserCode]
            internal SlotEquals(int i)
            {
                this.i = i;
            }

            public override bool Invoke(int s)
            {
                return s == i;
            }
        }

        [Serializable]
        internal sealed partial class FlowerFilter : FSharpFunc<int, bool>
        {
            /// <summary>
            /// Holds the three slot values and the active flower number, copied in at construction.
            /// </summary>
            public int slot1;

            public int slot2;

            public int slot3;

            public int active;

            [DebuggerNonUserCode]
            internal FlowerFilter(int slot1, int slot2, int slot3, int active)
            {
                this.slot1 = slot1;
                this.slot2 = slot2;
                this.slot3 = slot3;
                this.active = active;
            }
        }

        /// <summary>
        /// Both key classes ignore their argument and return a new Guid, which makes MinBy a random
        /// pick and SortBy a shuffle.
        /// </summary>
        [Serializable]
        internal sealed class RandomKey : FSharpFunc<int, Guid>
        {
            [DebuggerNonUserCode]
            internal RandomKey()
            {
            }

            public override Guid Invoke(int _arg1)
            {
                return Guid.NewGuid();
            }
        }

        [Serializable]
        internal sealed class RandomSortKey : FSharpFunc<int, Guid>
        {
            [DebuggerNonUserCode]
            internal RandomSortKey()
            {
            }

            public override Guid Invoke(int _arg1)
            {
                return Guid.NewGuid();
            }
        }
    }
}
