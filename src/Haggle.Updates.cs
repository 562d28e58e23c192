using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// The haggle's state updates: each takes a haggle and returns a new one. A customer's move is
    /// consed at the head of the history with the current tick (tickCount); what the customer shows
    /// the player is appended to their presentations (customer.presentations), which popPresentation takes from
    /// the front. The hook setters fill the handler slots the caller invokes for a player's move.
    /// </summary>
    public static partial class Haggle
    {
        private static DomainTypes.Haggle record(DomainTypes.HaggleAction a, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Cons(new Tuple<int, DomainTypes.HaggleAction>(h.tickCount, a), h.history), h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        private static DomainTypes.Haggle withKnownCards(FSharpList<DomainTypes.Card> knownCards, DomainTypes.Haggle h) =>
            Customer.inHaggle(h, new DomainTypes.Character<DomainTypes.Haggle>(knownCards, h.customer.personality, h.customer.presentations));

        /// <summary>Plays a scripted dialogue chunk: the customer shows the line with this key.</summary>
        public static DomainTypes.Haggle chunk(string key, DomainTypes.Haggle h) => Customer.inHaggle(h, Customer.callChunk(key, h.customer));

        public static DomainTypes.Haggle customerSay(string line, DomainTypes.Haggle h) => Customer.inHaggle(h, Customer.callChunk(line, h.customer));

        /// <summary>Hue's line goes through the same presentation queue; its keys start with "Hue".</summary>
        public static DomainTypes.Haggle hueSay(string line, DomainTypes.Haggle h) => Customer.inHaggle(h, Customer.callChunk(line, h.customer));

        /// <summary>The customer takes the card into their cards, in place of their card of its category.</summary>
        public static DomainTypes.Haggle customerAcceptCard(DomainTypes.Card c, DomainTypes.Haggle h) =>
            withKnownCards(Infoscreen.assume(c, h.customer.knownCards), record(DomainTypes.HaggleAction.NewCustomerAcceptCard(c), h));

        public static DomainTypes.Haggle customerDeclineCard(DomainTypes.Card c, DomainTypes.Haggle h) =>
            record(DomainTypes.HaggleAction.NewCustomerDeclineCard(c), h);

        /// <summary>
        /// The customer adds a card of their own, keeping the cards of its category. It leaves no
        /// entry, so the move before it stays at the head of the history.
        /// </summary>
        public static DomainTypes.Haggle customerAddCard(DomainTypes.Card c, DomainTypes.Haggle h) =>
            withKnownCards(Infoscreen.asserted(c, h.customer.knownCards), h);

        /// <summary>
        /// The customer accepts the player's price: the deal is recorded and shown as accepted at
        /// it, and the haggle is Sold (what Haggle.failed reads).
        /// </summary>
        public static DomainTypes.Haggle customerAcceptPrice(double price, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = Customer.inHaggle(record(DomainTypes.HaggleAction.NewCustomerAcceptDeal(price), h), Customer.AcceptDeal(price, h.customer));
            return new DomainTypes.Haggle(r.customerId, r.tickCount, DomainTypes.HaggleStatus.Sold, r.item, r.customer, r.offer, r.playerCards, r.history, r.dialogue, r.onCard, r.onPrice, r.cardPipes, r.pricePipes, r.onAccept, r.onDecline, r.onAcceptAgain, r.onDeclineAgain, r.tickPipes, r.onIdle, r.onTool, r.onTick, r.onHide);
        }

        public static DomainTypes.Haggle customerDeclinePrice(double price, DomainTypes.Haggle h) =>
            record(DomainTypes.HaggleAction.NewCustomerDeclinePrice(price), h);

        /// <summary>The customer counter-offers: the line, then the price, which becomes the standing offer.</summary>
        public static DomainTypes.Haggle customerSuggestPrice(double price, string line, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = Customer.inHaggle(record(DomainTypes.HaggleAction.NewCustomerSuggestPrice(price), h), Customer.suggestPrice(price, line, h.customer));
            return new DomainTypes.Haggle(r.customerId, r.tickCount, r.status, r.item, r.customer, FSharpOption<double>.Some(price), r.playerCards, r.history, r.dialogue, r.onCard, r.onPrice, r.cardPipes, r.pricePipes, r.onAccept, r.onDecline, r.onAcceptAgain, r.onDeclineAgain, r.tickPipes, r.onIdle, r.onTool, r.onTick, r.onHide);
        }

        /// <summary>The customer nags the player for a price (counted by numCustomerNagging).</summary>
        public static DomainTypes.Haggle customerAskForPriceSuggest(DomainTypes.Haggle h) => record(DomainTypes.HaggleAction.CustomerAskForPriceSuggest, h);

        /// <summary>The customer walks away: the deal is shown as given up.</summary>
        public static DomainTypes.Haggle customerDeclineDeal(DomainTypes.Haggle h) =>
            Customer.inHaggle(record(DomainTypes.HaggleAction.CustomerDeclineDeal, h), Customer.DeclineDeal(h.customer));

        public static DomainTypes.Haggle failHaggle(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, DomainTypes.HaggleStatus.Fail, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle playerGiveUpHaggle(DomainTypes.Haggle h) => record(DomainTypes.HaggleAction.PlayerGiveUp, h);

        /// <summary>The player hides one of their cards: it leaves playerCards.</summary>
        public static DomainTypes.Haggle playerHideCard(DomainTypes.Card c, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = record(DomainTypes.HaggleAction.NewPlayerHideCard(c), h);
            return new DomainTypes.Haggle(r.customerId, r.tickCount, r.status, r.item, r.customer, r.offer, Infoscreen.withoutCard(c.id, r.playerCards), r.history, r.dialogue, r.onCard, r.onPrice, r.cardPipes, r.pricePipes, r.onAccept, r.onDecline, r.onAcceptAgain, r.onDeclineAgain, r.tickPipes, r.onIdle, r.onTool, r.onTick, r.onHide);
        }

        /// <summary>Empties the history (the context), so earlier moves no longer count.</summary>
        public static DomainTypes.Haggle clearContext(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Empty, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle onPlayerSuggestCardHook(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f), h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle onPlayerSuggestCardHook(Func<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onPlayerSuggestCardHook(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onPlayerSuggestPriceHook(FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f), h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle onPlayerSuggestPriceHook(Func<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onPlayerSuggestPriceHook(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onPlayerDeclineDeal(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, f, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle onPlayerDeclineDeal(Func<DomainTypes.Haggle, DomainTypes.Haggle> f, DomainTypes.Haggle h) => onPlayerDeclineDeal(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onPlayerAccept(FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, f, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle onTool(FSharpFunc<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, FSharpOption<FSharpFunc<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f), h.onTick, h.onHide);

        public static DomainTypes.Haggle onTool(Func<string, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onTool(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onHide(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f));

        public static DomainTypes.Haggle onHide(Func<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onHide(FuncConvert.FromFunc(f), h);

        /// <summary>Replaces the whole list of tick pipes.</summary>
        public static DomainTypes.Haggle onTick(FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipes, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, pipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle onTickHook(FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, FSharpOption<FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.Some(f), h.onHide);

        /// <summary>Sets the idle handler option as given; null (None) removes it.</summary>
        public static DomainTypes.Haggle onIdle(FSharpOption<FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, f, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle removeCardHook(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, null, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle removePriceHook(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, null, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);

        public static DomainTypes.Haggle removeHideHook(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.customerId, h.tickCount, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, null);

        /// <summary>
        /// The player offers a price: the move goes into the history (the readers of
        /// HaggleContextPrice find it there), stamped with the customer's estimate at that moment,
        /// then the price hook answers if it is set and answers, else the price pipes and their
        /// stopper do. Repeating the last price is insisting: that entry goes on top of the answer.
        /// </summary>
        public static DomainTypes.Haggle playerSuggestPrice(double price, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = record(DomainTypes.HaggleAction.NewPriceStamp(Infoscreen.estimatePrice(h.customer.knownCards)), record(DomainTypes.HaggleAction.NewPlayerSuggestPrice(price), h));
            FSharpOption<DomainTypes.Haggle> hooked = r.onPrice == null ? null : FSharpFunc<double, DomainTypes.Haggle>.InvokeFast(r.onPrice.Value, price, r);
            DomainTypes.Haggle answered = hooked != null ? hooked.Value : Pipe.run(price, r, r.pricePipes);
            return HaggleContextPrice.playerInsistedOnPrice(r.history) ? record(DomainTypes.HaggleAction.PlayerInsist, answered) : answered;
        }

        /// <summary>The player takes the customer's standing offer: the accept handler answers.</summary>
        public static DomainTypes.Haggle playerAcceptOffer(DomainTypes.Haggle h) => FSharpFunc<double, DomainTypes.Haggle>.InvokeFast(h.onAccept, h.offer.Value, h);

        /// <summary>The player gives the deal up: the move goes into the history, then the decline handler answers.</summary>
        public static DomainTypes.Haggle playerDeclineDeal(DomainTypes.Haggle h) => h.onDecline.Invoke(playerGiveUpHaggle(h));

        /// <summary>The player hides a card: the hide hook answers if it is set and answers, else the card is just hidden.</summary>
        public static DomainTypes.Haggle playerHide(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            FSharpOption<DomainTypes.Haggle> hooked = h.onHide == null ? null : FSharpFunc<DomainTypes.Card, DomainTypes.Haggle>.InvokeFast(h.onHide.Value, card, h);
            return hooked != null ? hooked.Value : playerHideCard(card, h);
        }

        /// <summary>The player uses a tool: the tool hook answers if it is set and answers, else nothing happens.</summary>
        public static DomainTypes.Haggle playerUseTool(string tool, DomainTypes.Haggle h)
        {
            FSharpOption<DomainTypes.Haggle> hooked = h.onTool == null ? null : FSharpFunc<string, DomainTypes.Haggle>.InvokeFast(h.onTool.Value, tool, h);
            return hooked != null ? hooked.Value : h;
        }

        /// <summary>
        /// The player shows a card: the move goes into the history, then the card hook answers if
        /// it is set and answers, else the card pipes and their stopper do.
        /// </summary>
        public static DomainTypes.Haggle playerSuggestCard(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = record(DomainTypes.HaggleAction.NewPlayerSuggestCard(card), h);
            FSharpOption<DomainTypes.Haggle> hooked = r.onCard == null ? null : FSharpFunc<DomainTypes.Card, DomainTypes.Haggle>.InvokeFast(r.onCard.Value, card, r);
            return hooked != null ? hooked.Value : Pipe.run(card, r, r.cardPipes);
        }

        /// <summary>
        /// One tick passes: the tick count goes up, then the tick hook answers if it is set and
        /// answers, else the first tick pipe that answers; if none does, the haggle stays as it is.
        /// </summary>
        public static DomainTypes.Haggle tick(DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = new DomainTypes.Haggle(h.customerId, h.tickCount + 1, h.status, h.item, h.customer, h.offer, h.playerCards, h.history, h.dialogue, h.onCard, h.onPrice, h.cardPipes, h.pricePipes, h.onAccept, h.onDecline, h.onAcceptAgain, h.onDeclineAgain, h.tickPipes, h.onIdle, h.onTool, h.onTick, h.onHide);
            FSharpOption<DomainTypes.Haggle> hooked = r.onTick == null ? null : r.onTick.Value.Invoke(r);
            if (hooked != null)
                return hooked.Value;
            foreach (Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> pipe in r.tickPipes)
            {
                FSharpOption<DomainTypes.Haggle> answer = pipe.Item2.Invoke(r);
                if (answer != null)
                    return answer.Value;
            }
            return r;
        }
    }
}
