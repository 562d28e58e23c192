using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// Tubings: a chain of named pipes that each may answer (Some) or pass (None), ending in a
    /// stopper that always answers. The haggle holds one for cards (cardPipes) and one for prices (pricePipes).
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Pipe
    {
        /// <summary>A pipe that answers with the action when the circumstance holds, else passes.</summary>
        public static FSharpOption<S> createPipe<T, S>(FSharpFunc<T, FSharpFunc<S, bool>> circumstance, FSharpFunc<T, FSharpFunc<S, S>> action, T t, S s) =>
            FSharpFunc<T, S>.InvokeFast(circumstance, t, s) ? FSharpOption<S>.Some(FSharpFunc<T, S>.InvokeFast(action, t, s)) : null;

        /// <summary>A tubing with no pipes, only the stopper.</summary>
        public static DomainTypes.Tubing<T, S> initStopper<T, S>(FSharpFunc<T, FSharpFunc<S, S>> stopper) =>
            new DomainTypes.Tubing<T, S>(FSharpList<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>>.Empty, stopper);

        /// <summary>Puts the named pipes, in their order, in front of the tubing's pipes.</summary>
        public static DomainTypes.Tubing<T, S> setPipes<T, S>(FSharpList<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>> pipes, DomainTypes.Tubing<T, S> tubing) =>
            new DomainTypes.Tubing<T, S>(ListModule.Append(pipes, tubing.pipes), tubing.stopper);

        /// <summary>Puts a named pipe on top, so it is asked first.</summary>
        public static DomainTypes.Tubing<T, S> pushPipe<T, S>(string id, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>> pipe, DomainTypes.Tubing<T, S> tubing) =>
            new DomainTypes.Tubing<T, S>(FSharpList<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>>.Cons(Tuple.Create(id, pipe), tubing.pipes), tubing.stopper);

        /// <summary>Drops every pipe named id.</summary>
        public static DomainTypes.Tubing<T, S> removePipe<T, S>(string id, DomainTypes.Tubing<T, S> tubing) =>
            new DomainTypes.Tubing<T, S>(ListModule.Filter(FSharpFunc<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>, bool>.FromConverter(x => !string.Equals(x.Item1, id)), tubing.pipes), tubing.stopper);

        /// <summary>Puts the pipe in the place of the pipes named id; on top when there is none.</summary>
        public static DomainTypes.Tubing<T, S> replacePipe<T, S>(string id, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>> pipe, DomainTypes.Tubing<T, S> tubing) =>
            ListModule.Exists(FSharpFunc<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>, bool>.FromConverter(x => string.Equals(x.Item1, id)), tubing.pipes)
                ? new DomainTypes.Tubing<T, S>(ListModule.Map(FSharpFunc<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>, Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>>.FromConverter(x => string.Equals(x.Item1, id) ? Tuple.Create(id, pipe) : x), tubing.pipes), tubing.stopper)
                : pushPipe(id, pipe, tubing);

        /// <summary>Puts a named pipe just before the first pipe named anchor; last, just before the stopper, when there is none.</summary>
        public static DomainTypes.Tubing<T, S> addPipeBefore<T, S>(string anchor, string id, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>> pipe, DomainTypes.Tubing<T, S> tubing)
        {
            int i = ListModule.TryFindIndex(FSharpFunc<Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>>, bool>.FromConverter(x => string.Equals(x.Item1, anchor)), tubing.pipes) is FSharpOption<int> found ? found.Value : tubing.pipes.Length;
            return new DomainTypes.Tubing<T, S>(ListModule.InsertAt(i, Tuple.Create(id, pipe), tubing.pipes), tubing.stopper);
        }

        /// <summary>Runs t through the tubing: the first pipe that answers wins, else the stopper answers.</summary>
        public static S run<T, S>(T t, S s, DomainTypes.Tubing<T, S> tubing)
        {
            foreach (Tuple<string, FSharpFunc<T, FSharpFunc<S, FSharpOption<S>>>> pipe in tubing.pipes)
            {
                FSharpOption<S> answer = FSharpFunc<T, S>.InvokeFast(pipe.Item2, t, s);
                if (answer != null)
                    return answer.Value;
            }
            return FSharpFunc<T, S>.InvokeFast(tubing.stopper, t, s);
        }

        /// <summary>The haggle with other card pipes.</summary>
        private static DomainTypes.Haggle withCardPipes(DomainTypes.Tubing<DomainTypes.Card, DomainTypes.Haggle> t, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, t, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        /// <summary>The haggle with other price pipes.</summary>
        private static DomainTypes.Haggle withPricePipes(DomainTypes.Tubing<double, DomainTypes.Haggle> t, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, t, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle pushCardPipe(string id, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> pipe, DomainTypes.Haggle h) =>
            withCardPipes(pushPipe(id, pipe, h.cardPipes), h);

        public static DomainTypes.Haggle replaceCardPipe(string id, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> pipe, DomainTypes.Haggle h) =>
            withCardPipes(replacePipe(id, pipe, h.cardPipes), h);

        public static DomainTypes.Haggle addCardPipeBefore(string anchor, string id, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> pipe, DomainTypes.Haggle h) =>
            withCardPipes(addPipeBefore(anchor, id, pipe, h.cardPipes), h);

        public static DomainTypes.Haggle removeCardPipe(string id, DomainTypes.Haggle h) =>
            withCardPipes(removePipe(id, h.cardPipes), h);

        public static DomainTypes.Haggle removePricePipe(string id, DomainTypes.Haggle h) =>
            withPricePipes(removePipe(id, h.pricePipes), h);

        public static DomainTypes.Haggle setCardStopper(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> stopper, DomainTypes.Haggle h) =>
            withCardPipes(new DomainTypes.Tubing<DomainTypes.Card, DomainTypes.Haggle>(h.cardPipes.pipes, stopper), h);

        public static DomainTypes.Haggle setPriceStopper(FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> stopper, DomainTypes.Haggle h) =>
            withPricePipes(new DomainTypes.Tubing<double, DomainTypes.Haggle>(h.pricePipes.pipes, stopper), h);

        /// <summary>Drops every price pipe; the price stopper stays.</summary>
        public static DomainTypes.Haggle emptyPricePipe(DomainTypes.Haggle h) =>
            withPricePipes(new DomainTypes.Tubing<double, DomainTypes.Haggle>(FSharpList<Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>>.Empty, h.pricePipes.stopper), h);
    }
}
