/*
 * Builds the customer's nagging tick handlers for a haggle. Each factory pairs TickPipe.Nagging
 * with a function object. On each call with the current Haggle, that object returns None (null) or
 * Some of an updated Haggle in which the customer has spoken, asked for a price suggestion or
 * declined the deal. Most handlers time themselves with getTickNum and stay silent while
 * isSomeoneWaiting is true. When some handlers fire, they install the next factory's handler
 * through Tick.replaceTickPipe, forming chains such as naggingFlower, nagging, nagging2, nagging3,
 * where the last link declines.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed.CustomerActions;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General
{
    /// <summary>
    /// Factory methods build a new tuple and draw a new random threshold on every call, while the
    /// two properties each hold one shared tuple.
    /// </summary>
    public static class OnTick
    {
        /// <summary>
        /// Counts on the absolute tickCount rather than the history gap. With tick 700, it says
        /// FlowerNagging at 233, asks for a suggestion at 466 and, from 700 on, declines once 50
        /// ticks have passed since the last history entry. It never chains to another pipe.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> naggingByTimeFlower() {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            // The threshold is drawn here per call from GeneralUtils.rnd, so each installed
            // handler keeps its own value for its whole life.
            int tick = GeneralUtils.rnd.Next(600, 800);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new NaggingByTimeFlowerCheck(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }

        /// <summary>
        /// Uses the same absolute-tick scheme with one prompt. With tick 500, it asks at 250 and
        /// declines from 500 on, once the history gap is at least 50.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> naggingByTime() {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            int tick = GeneralUtils.rnd.Next(450, 600);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new NaggingByTimeCheck(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }

        /// <summary>
        /// Last link of the nagging chains: its handler only declines the deal, 80 to 100 ticks
        /// after the last history entry.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> nagging3() {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            int tick = GeneralUtils.rnd.Next(80, 100);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new Nagging3Check(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }


        /// <summary>
        /// Reached from NaggingCheck when it fires. Its handler says ToSilenceNotice, asks for a
        /// suggestion and then hands over to nagging3.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> nagging2()
        {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            int tick = GeneralUtils.rnd.Next(80, 100);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new Nagging2Check(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }

        /// <summary>
        /// Its handler acts like the nagging2 one: ToSilenceNotice, a suggestion request, then
        /// nagging3.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> nagging2Suggest() {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            int tick = GeneralUtils.rnd.Next(80, 100);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new Nagging2SuggestCheck(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }



        /// <summary>
        /// Reached from NaggingFlowerCheck. The 120 to 150 range gives a longer pause than the 80
        /// to 100 links that follow.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> nagging() {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            int tick = GeneralUtils.rnd.Next(120, 150);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new NaggingCheck(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }



        /// <summary>
        /// Head of the flower chain: FlowerNagging first, then the nagging, nagging2 and nagging3
        /// handlers in turn.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> naggingFlower() {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            int tick = GeneralUtils.rnd.Next(80, 100);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new NaggingFlowerCheck(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }


        /// <summary>
        /// Built once at type initialization with fixed thresholds, so every caller receives the
        /// same tuple and handler object. Sharing it works because the handler keeps no fields and
        /// reads everything from the Haggle passed in.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> naggingUpDownFlower { get; } =
            new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(DomainTypes.TickPipe.Nagging, new NaggingUpDownFlowerCheck());


        /// <summary>
        /// Shared in the same way as naggingUpDownFlower, with a shorter fixed schedule of two
        /// prompts before the decline.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> naggingUpDown { get; } =
            new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(DomainTypes.TickPipe.Nagging, new NaggingUpDownCheck());


        /// <summary>
        /// Its handler re-installs a fresh naggingEt pipe each time it fires. The customer keeps
        /// asking, with a new random gap each time, and this chain has no decline step.
        /// </summary>
        public static Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> naggingEt() {
            DomainTypes.TickPipe tickPipe = DomainTypes.TickPipe.Nagging;
            int tick = GeneralUtils.rnd.Next(120, 140);
            FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f = new NaggingEtCheck(tick);
            return new Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>(tickPipe, f);
        }

        /// <summary>
        /// Returns the ticks elapsed since the tick recorded in the head entry of the history.
        /// Example: tickCount 350 with a head entry at 250 gives 100. With an empty history, it
        /// returns tickCount itself, so the gap counts from the start of the haggle.
        /// </summary>
        private static int getTickNum(FSharpList<Tuple<int, DomainTypes.HaggleAction>> actions, int tickCount)
        {
            // TailOrNull is null only for the empty F# list, so this test guards the HeadOrDefault
            // read below.
            if (actions.TailOrNull != null)
                return tickCount - actions.HeadOrDefault.Item1;
            return tickCount;
        }

        /// <summary>
        /// True when the history shows either the player or the customer waiting. Handlers hold
        /// their prompts while this is true.
        /// </summary>
        private static bool isSomeoneWaiting(DomainTypes.Haggle h)
        {
            return HaggleContextPrice.isPlayerWaiting(h.history) || HaggleContextPrice.isCustomerWaiting(h.history);
        }

        /// <summary>
        /// Handler for naggingByTimeFlower. Its only state is the threshold, so the same instance
        /// can be invoked on every tick.
        /// </summary>
        internal sealed class NaggingByTimeFlowerCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal NaggingByTimeFlowerCheck(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                // Only the final branch uses ticknum. It requires a 50-tick quiet gap instead of
                // the waiting check.
                int ticknum = getTickNum(h.history, h.tickCount);
                // Integer division: tick 700 gives 233 here and 466 for the next branch. Because
                // the test is equality, this branch cannot fire at any other tickCount, so a
                // waiting party at that tick means this prompt does not happen.
                if (h.tickCount == tick / 3 && !isSomeoneWaiting(h))
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerSay("FlowerNagging", h));
                else if (h.tickCount == tick * 2 / 3 && !isSomeoneWaiting(h))
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNagging", h)));
                else if (h.tickCount >= tick && ticknum >= 50)
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("ToSilenceUpset", h)));
                // F# represents None as null; returning it leaves the haggle unchanged for this
                // tick.
                return null;
            }
        }

        /// <summary>
        /// Handler for naggingByTime: one prompt at half the threshold, then a decline.
        /// </summary>
        internal sealed class NaggingByTimeCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal NaggingByTimeCheck(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                // The gap matters only for the decline branch, which needs at least 50 ticks since
                // the last history entry.
                int ticknum = getTickNum(h.history, h.tickCount);
                // Rounds down: tick 451 gives 225. As with the flower variant, the prompt is tied
                // to that single tickCount.
                if (h.tickCount == tick / 2 && !isSomeoneWaiting(h))
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNagging", h)));
                else if (h.tickCount >= tick && ticknum >= 50)
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("ToSilenceUpset", h)));
                return null;
            }
        }

        /// <summary>
        /// Last link of the chains, with no successor pipe.
        /// </summary>
        internal sealed class Nagging3Check : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal Nagging3Check(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                // Equality means the decline is tried only when the gap reaches exactly tick, for
                // example 90. On that call it is skipped if someone is waiting.
                int ticknum = getTickNum(h.history, h.tickCount);
                if (ticknum == tick && !isSomeoneWaiting(h))
                    return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("ToSilenceUpset", h)));
                return null;
            }
        }

        /// <summary>
        /// Second link: fires once and replaces itself with a nagging3 handler.
        /// </summary>
        internal sealed class Nagging2Check : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal Nagging2Check(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                int ticknum = getTickNum(h.history, h.tickCount);
                if (ticknum == tick && !isSomeoneWaiting(h))
                {
                    // The statement and the request are applied in that order, and the result
                    // becomes the base for the pipe swap below.
                    DomainTypes.Haggle said = Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNotice", h));
                    Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> next = nagging3();
                    // The new pipe goes onto said, not h, so the returned haggle carries both the
                    // customer's words and the nagging3 handler.
                    return FSharpOption<DomainTypes.Haggle>.Some(Tick.replaceTickPipe(next.Item1, next.Item2, said));
                }
                return null;
            }
        }

        /// <summary>
        /// Its Invoke matches Nagging2Check, so reaching it leads to the same nagging3 ending.
        /// </summary>
        internal sealed class Nagging2SuggestCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal Nagging2SuggestCheck(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                // Fires only on the call where the gap equals tick and nobody is waiting.
                int ticknum = getTickNum(h.history, h.tickCount);
                if (ticknum == tick && !isSomeoneWaiting(h))
                {
                    DomainTypes.Haggle said = Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNotice", h));
                    // Each hand-over draws a new nagging3 threshold between 80 and 100.
                    Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> next = nagging3();
                    return FSharpOption<DomainTypes.Haggle>.Some(Tick.replaceTickPipe(next.Item1, next.Item2, said));
                }
                return null;
            }
        }

        /// <summary>
        /// Link between the flower head and nagging2.
        /// </summary>
        internal sealed class NaggingCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal NaggingCheck(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                // With tick 130, it fires when tickCount is 130 past the head entry, or at
                // tickCount 130 if the history is empty.
                int ticknum = getTickNum(h.history, h.tickCount);
                if (ticknum == tick && !isSomeoneWaiting(h))
                {
                    DomainTypes.Haggle said = Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNagging", h));
                    // The next link gets a new 80 to 100 threshold, so its prompt comes sooner
                    // than this one.
                    Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> next = nagging2();
                    return FSharpOption<DomainTypes.Haggle>.Some(Tick.replaceTickPipe(next.Item1, next.Item2, said));
                }
                return null;
            }
        }

        /// <summary>
        /// Head of the flower chain. It only says FlowerNagging, without asking for a price
        /// suggestion.
        /// </summary>
        internal sealed class NaggingFlowerCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal NaggingFlowerCheck(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                int ticknum = getTickNum(h.history, h.tickCount);
                if (ticknum == tick && !isSomeoneWaiting(h))
                {
                    // There is no customerAskForPriceSuggest here, unlike the later links.
                    DomainTypes.Haggle said = Haggle.customerSay("FlowerNagging", h);
                    Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> next = nagging();
                    return FSharpOption<DomainTypes.Haggle>.Some(Tick.replaceTickPipe(next.Item1, next.Item2, said));
                }
                return null;
            }
        }

        /// <summary>
        /// Fixed schedule on the history gap: prompts at exactly 100, 200 and 320 ticks, then a
        /// decline.
        /// </summary>
        internal sealed class NaggingUpDownFlowerCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            internal NaggingUpDownFlowerCheck()
            {
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                int ticknum = getTickNum(h.history, h.tickCount);
                // The case labels match single gap values, so each prompt has one chance per gap.
                switch (ticknum)
                {
                    case 100:
                        if (!isSomeoneWaiting(h))
                            return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNagging", h)));
                        return null;
                    case 200:
                        if (!isSomeoneWaiting(h))
                            return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAskForPriceSuggest(Haggle.customerSay("FlowerNagging", h)));
                        return null;
                    case 320:
                        if (!isSomeoneWaiting(h))
                            return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNotice", h)));
                        return null;
                    default:
                        // Unlike the case labels, >= lets the decline happen on any later call
                        // where nobody is waiting. Example: waiting at gap 480 but free at 485
                        // still declines at 485.
                        if (ticknum >= 480)
                            if (!isSomeoneWaiting(h))
                                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("ToSilenceUpset", h)));
                        return null;
                }
            }
        }

        /// <summary>
        /// Shorter fixed schedule: prompts at 120 and 240 ticks, then a decline from 360 on.
        /// </summary>
        internal sealed class NaggingUpDownCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            internal NaggingUpDownCheck()
            {
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                int ticknum = getTickNum(h.history, h.tickCount);
                switch (ticknum)
                {
                    case 120:
                        if (!isSomeoneWaiting(h))
                            return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNagging", h)));
                        return null;
                    case 240:
                        if (!isSomeoneWaiting(h))
                            return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNotice", h)));
                        return null;
                    default:
                        // The >= here lets the decline happen on the first call after gap 360
                        // where nobody is waiting.
                        if (ticknum >= 360)
                            if (!isSomeoneWaiting(h))
                                return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("ToSilenceUpset", h)));
                        return null;
                }
            }
        }

        /// <summary>
        /// Repeating handler: each time it fires, it replaces itself with a new instance that has a
        /// new threshold.
        /// </summary>
        internal sealed class NaggingEtCheck : FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public int tick;

            internal NaggingEtCheck(int tick)
            {
                this.tick = tick;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Haggle h)
            {
                int ticknum = getTickNum(h.history, h.tickCount);
                // With tick 125, it fires once the gap reaches exactly 125 and nobody is waiting.
                if (ticknum == tick && !isSomeoneWaiting(h))
                {
                    DomainTypes.Haggle said = Haggle.customerAskForPriceSuggest(Haggle.customerSay("ToSilenceNagging", h));
                    // Calls its own factory, so the new handler gets a new 120 to 140 threshold
                    // and the cycle continues without end in this class.
                    Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> next = naggingEt();
                    return FSharpOption<DomainTypes.Haggle>.Some(Tick.replaceTickPipe(next.Item1, next.Item2, said));
                }
                return null;
            }
        }
    }
}
