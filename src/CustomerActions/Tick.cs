/*
 * Turns customer actions into reusable haggle transforms and lets a haggle swap in a tick pipe by
 * kind. CustomerSayFunc and PriceSayFunc each capture their arguments. When invoked on a haggle,
 * each hands those arguments to the matching Haggle function and returns the haggle it gives back.
 * ToSilenceNagging exposes one shared CustomerSayFunc, which the static constructor in the
 * StartupCode namespace creates. replaceTickPipe never changes its input; it builds a new Haggle
 * that differs only in tickPipes.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;

namespace VelmeRix.NoUmbrellasAllowed.CustomerActions
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Tick
    {
        /// <summary>
        /// Returns the same instance on every read; invoking it on a haggle h yields
        /// Haggle.customerSay("ToSilenceNagging", h).
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> ToSilenceNagging => StartupCode.NoUmbrellasAllowed.CustomerActions.Tick.toSilenceNagging;

        /// <summary>
        /// Puts the tick pipe in the place of the haggle's pipe of the same TickPipe kind; last
        /// when the haggle has none of that kind.
        /// </summary>
        public static DomainTypes.Haggle replaceTickPipe(DomainTypes.TickPipe kind, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> pipe, DomainTypes.Haggle h)
        {
            var entry = Tuple.Create(kind, pipe);
            // Exists decides between replacing and appending. With pipes [(A,p1),(B,p2)], kind B
            // gives [(A,p1),(B,pipe)] with the order kept, while kind C gives
            // [(A,p1),(B,p2),(C,pipe)]. Map swaps every entry whose kind equals the given one, so
            // duplicate kinds are all replaced.
            var pipes = ListModule.Exists(FSharpFunc<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>, bool>.FromConverter(x => x.Item1.Equals(kind)), h.tickPipes)
                ? ListModule.Map(FSharpFunc<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>, Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.FromConverter(x => x.Item1.Equals(kind) ? entry : x), h.tickPipes)
                : ListModule.Append(h.tickPipes, ListModule.Singleton(entry));
            // Every other field is carried over unchanged, so adding a field to Haggle means
            // updating this constructor call.
            return new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, pipes, h.onIdle, h.onTool, h.onTick, h.onHide);
        }

        [Serializable]
        internal sealed class CustomerSayFunc : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public string line;

            internal CustomerSayFunc(string line)
            {
                this.line = line;
            }

            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
            {
                return Haggle.customerSay(line, h);
            }
        }

        [Serializable]
        internal sealed partial class PriceSayFunc : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public double price;

            public string line;

            internal PriceSayFunc(double price, string line)
            {
                this.price = price;
                this.line = line;
            }

            /// <summary>
            /// Passes the captured price and line to Haggle.customerSuggestPrice in that argument
            /// order.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
            {
                return Haggle.customerSuggestPrice(price, line, h);
            }
        }
    }
}
namespace StartupCode.NoUmbrellasAllowed.CustomerActions
{
    static class Tick
    {
        internal static readonly FSharpFunc<VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle> toSilenceNagging;

        internal static int initialized;

        static Tick()
        {
            toSilenceNagging = new VelmeRix.NoUmbrellasAllowed.CustomerActions.Tick.CustomerSayFunc("ToSilenceNagging");
        }
    }
}
