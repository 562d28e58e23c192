/*
 * Reads haggle records: PriceStamp.prices pulls the prices out of a history of numbered actions,
 * and Tick checks whether a haggle's tick pipes include a decision to accept.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.HaggleContext
{
    public static class PriceStamp
    {
        /// <summary>
        /// Drops the int from each pair, keeps only price-stamp actions and reads their prices in
        /// history order; a history with no stamps gives an empty list.
        /// </summary>
        public static FSharpList<double> prices(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) =>
            ListModule.Map(
                FSharpFunc<DomainTypes.HaggleAction, double>.FromConverter((DomainTypes.HaggleAction ha) => HaggleAction.getPriceFromStamp(ha)),
                ListModule.Filter(FSharpFunc<DomainTypes.HaggleAction, bool>.FromConverter((DomainTypes.HaggleAction ha) => HaggleAction.isPriceStamp(ha)),
                    ListModule.Map(FSharpFunc<Tuple<int, DomainTypes.HaggleAction>, DomainTypes.HaggleAction>.FromConverter((Tuple<int, DomainTypes.HaggleAction> item) => item.Item2),
                        hc
                    )
                )
            );
    }

    /// <summary>
    /// Tick decisions read only the TickPipe tag; the function paired with each pipe in tickPipes
    /// is never invoked here.
    /// </summary>
    public static class Tick
    {
        /// <summary>
        /// Only GoingToAccept counts as a decision to accept; the other tick pipes do not.
        /// </summary>
        public static Boolean goingToAccept(DomainTypes.TickPipe tp)
        {
            // Each listed tag returns directly, so the return after the switch is reached only by
            // other tags.
            switch (tp.Tag)
            {
                case DomainTypes.TickPipe.Tags.Nagging:
                    return false;
                case DomainTypes.TickPipe.Tags.Silence:
                    return false;
                case DomainTypes.TickPipe.Tags.GoingToAccept:
                    return true;
                case DomainTypes.TickPipe.Tags.GoingToDecline:
                    return false;
                case DomainTypes.TickPipe.Tags.Hue:
                    return false;
                case DomainTypes.TickPipe.Tags.Modifier:
                    return  false;
            }

            // A tag outside the six tick pipes counts as accepting.
            return true;
        }

        /// <summary>
        /// True if any step in tickPipes was an accept, even when a later step was not.
        /// </summary>
        public static Boolean wasGoingToAccept(DomainTypes.Haggle h) =>
            ListModule.Exists(
                FSharpFunc<DomainTypes.TickPipe, bool>.FromConverter((DomainTypes.TickPipe tp) => goingToAccept(tp)),
                ListModule.Map(
                    FSharpFunc<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>, DomainTypes.TickPipe>.FromConverter(p => p.Item1),
                    h.tickPipes));
    }
}
