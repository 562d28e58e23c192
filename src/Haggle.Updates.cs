using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// The haggle's state updates: each takes a haggle and returns a new one. A customer's move is
    /// consed at the head of the history (ceq) with the current tick (cek); what the customer shows
    /// the player is appended to their presentations (cen.ceg), which popPresentation takes from
    /// the front. The hook setters fill the handler slots the caller invokes for a player's move.
    /// </summary>
    public static partial class Haggle
    {
        private static DomainTypes.Haggle record(DomainTypes.HaggleAction a, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Cons(new Tuple<int, DomainTypes.HaggleAction>(h.cek, a), h.ceq), h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        private static DomainTypes.Haggle withKnownCards(FSharpList<DomainTypes.Card> cee, DomainTypes.Haggle h) =>
            Customer.inHaggle(h, new DomainTypes.Character<DomainTypes.Haggle>(cee, h.cen.cef, h.cen.ceg));

        /// <summary>Plays a scripted dialogue chunk: the customer shows the line with this key.</summary>
        public static DomainTypes.Haggle chunk(string key, DomainTypes.Haggle h) => Customer.inHaggle(h, Customer.callChunk(key, h.cen));

        public static DomainTypes.Haggle customerSay(string line, DomainTypes.Haggle h) => Customer.inHaggle(h, Customer.callChunk(line, h.cen));

        /// <summary>Hue's line goes through the same presentation queue; its keys start with "Hue".</summary>
        public static DomainTypes.Haggle hueSay(string line, DomainTypes.Haggle h) => Customer.inHaggle(h, Customer.callChunk(line, h.cen));

        /// <summary>The customer takes the card into their cards, in place of their card of its category.</summary>
        public static DomainTypes.Haggle customerAcceptCard(DomainTypes.Card c, DomainTypes.Haggle h) =>
            withKnownCards(Infoscreen.accept(c, h.cen.cee), record(DomainTypes.HaggleAction.NewCustomerAcceptCard(c), h));

        public static DomainTypes.Haggle customerDeclineCard(DomainTypes.Card c, DomainTypes.Haggle h) =>
            record(DomainTypes.HaggleAction.NewCustomerDeclineCard(c), h);

        /// <summary>
        /// The customer adds a card of their own, keeping the cards of its category. It leaves no
        /// entry, so the move before it stays at the head of the history.
        /// </summary>
        public static DomainTypes.Haggle customerAddCard(DomainTypes.Card c, DomainTypes.Haggle h) =>
            withKnownCards(Infoscreen.asserted(c, h.cen.cee), h);

        /// <summary>
        /// The customer accepts the player's price: the deal is recorded and shown as accepted at
        /// it, and the haggle is Sold (what Haggle.failed reads).
        /// </summary>
        public static DomainTypes.Haggle customerAcceptPrice(double price, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = Customer.inHaggle(record(DomainTypes.HaggleAction.NewCustomerAcceptDeal(price), h), Customer.AcceptDeal(price, h.cen));
            return new DomainTypes.Haggle(r.cej, r.cek, DomainTypes.HaggleStatus.Sold, r.cem, r.cen, r.ceo, r.cep, r.ceq, r.cer, r.ces, r.cet, r.ceu, r.cev, r.cew, r.cex, r.cey, r.cez, r.cfa, r.cfb, r.cfc, r.cfd, r.cfe);
        }

        public static DomainTypes.Haggle customerDeclinePrice(double price, DomainTypes.Haggle h) =>
            record(DomainTypes.HaggleAction.NewCustomerDeclinePrice(price), h);

        /// <summary>The customer counter-offers: the line, then the price, which becomes the standing offer.</summary>
        public static DomainTypes.Haggle customerSuggestPrice(double price, string line, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = Customer.inHaggle(record(DomainTypes.HaggleAction.NewCustomerSuggestPrice(price), h), Customer.suggestPrice(price, line, h.cen));
            return new DomainTypes.Haggle(r.cej, r.cek, r.cel, r.cem, r.cen, FSharpOption<double>.Some(price), r.cep, r.ceq, r.cer, r.ces, r.cet, r.ceu, r.cev, r.cew, r.cex, r.cey, r.cez, r.cfa, r.cfb, r.cfc, r.cfd, r.cfe);
        }

        /// <summary>The customer nags the player for a price (CeqEntry, counted by numCustomerNagging).</summary>
        public static DomainTypes.Haggle customerAskForPriceSuggest(DomainTypes.Haggle h) => record(DomainTypes.HaggleAction.CeqEntry, h);

        /// <summary>The customer walks away: the deal is shown as given up.</summary>
        public static DomainTypes.Haggle customerDeclineDeal(DomainTypes.Haggle h) =>
            Customer.inHaggle(record(DomainTypes.HaggleAction.CustomerDeclineDeal, h), Customer.DeclineDeal(h.cen));

        public static DomainTypes.Haggle failHaggle(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, DomainTypes.HaggleStatus.Fail, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle playerGiveUpHaggle(DomainTypes.Haggle h) => record(DomainTypes.HaggleAction.PlayerGiveUp, h);

        /// <summary>The player hides one of their cards: it leaves cep.</summary>
        public static DomainTypes.Haggle playerHideCard(DomainTypes.Card c, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = record(DomainTypes.HaggleAction.NewPlayerHideCard(c), h);
            return new DomainTypes.Haggle(r.cej, r.cek, r.cel, r.cem, r.cen, r.ceo, Infoscreen.withoutCard(c.cdq, r.cep), r.ceq, r.cer, r.ces, r.cet, r.ceu, r.cev, r.cew, r.cex, r.cey, r.cez, r.cfa, r.cfb, r.cfc, r.cfd, r.cfe);
        }

        /// <summary>Empties the history (the context), so earlier moves no longer count.</summary>
        public static DomainTypes.Haggle clearContext(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Empty, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle onPlayerSuggestCardHook(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f), h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle onPlayerSuggestCardHook(Func<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onPlayerSuggestCardHook(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onPlayerSuggestPriceHook(FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, FSharpOption<FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f), h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle onPlayerSuggestPriceHook(Func<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onPlayerSuggestPriceHook(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onPlayerDeclineDeal(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, f, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle onPlayerDeclineDeal(Func<DomainTypes.Haggle, DomainTypes.Haggle> f, DomainTypes.Haggle h) => onPlayerDeclineDeal(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onPlayerAccept(FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, f, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle onTool(FSharpFunc<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, FSharpOption<FSharpFunc<string, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f), h.cfd, h.cfe);

        public static DomainTypes.Haggle onTool(Func<string, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onTool(FuncConvert.FromFunc(f), h);

        public static DomainTypes.Haggle onHide(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, FSharpOption<FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Some(f));

        public static DomainTypes.Haggle onHide(Func<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) => onHide(FuncConvert.FromFunc(f), h);

        /// <summary>Replaces the whole list of tick pipes.</summary>
        public static DomainTypes.Haggle onTick(FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipes, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, pipes, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle onTickHook(FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, FSharpOption<FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>.Some(f), h.cfe);

        /// <summary>Sets the idle handler option as given; null (None) removes it.</summary>
        public static DomainTypes.Haggle onIdle(FSharpOption<FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> f, DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, f, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle removeCardHook(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, null, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle removePriceHook(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, null, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);

        public static DomainTypes.Haggle removeHideHook(DomainTypes.Haggle h) =>
            new DomainTypes.Haggle(h.cej, h.cek, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, null);

        /// <summary>
        /// The player offers a price: the move goes into the history (the readers of
        /// HaggleContextPrice find it there), stamped with the customer's estimate at that moment,
        /// then the price hook answers if it is set and answers, else the price pipes and their
        /// stopper do. Repeating the last price is insisting: that entry goes on top of the answer.
        /// </summary>
        public static DomainTypes.Haggle playerSuggestPrice(double price, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = record(DomainTypes.HaggleAction.NewPriceStamp(Infoscreen.estimatePrice(h.cen.cee)), record(DomainTypes.HaggleAction.NewPlayerSuggestPrice(price), h));
            FSharpOption<DomainTypes.Haggle> hooked = r.cet == null ? null : FSharpFunc<double, DomainTypes.Haggle>.InvokeFast(r.cet.Value, price, r);
            DomainTypes.Haggle answered = hooked != null ? hooked.Value : Pipe.run(price, r, r.cev);
            return HaggleContextPrice.playerInsistedOnPrice(r.ceq) ? record(DomainTypes.HaggleAction.PlayerInsist, answered) : answered;
        }

        /// <summary>The player takes the customer's standing offer: the accept handler answers.</summary>
        public static DomainTypes.Haggle playerAcceptOffer(DomainTypes.Haggle h) => FSharpFunc<double, DomainTypes.Haggle>.InvokeFast(h.cew, h.ceo.Value, h);

        /// <summary>The player gives the deal up: the move goes into the history, then the decline handler answers.</summary>
        public static DomainTypes.Haggle playerDeclineDeal(DomainTypes.Haggle h) => h.cex.Invoke(playerGiveUpHaggle(h));

        /// <summary>The player hides a card: the hide hook answers if it is set and answers, else the card is just hidden.</summary>
        public static DomainTypes.Haggle playerHide(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            FSharpOption<DomainTypes.Haggle> hooked = h.cfe == null ? null : FSharpFunc<DomainTypes.Card, DomainTypes.Haggle>.InvokeFast(h.cfe.Value, card, h);
            return hooked != null ? hooked.Value : playerHideCard(card, h);
        }

        /// <summary>The player uses a tool: the tool hook answers if it is set and answers, else nothing happens.</summary>
        public static DomainTypes.Haggle playerUseTool(string tool, DomainTypes.Haggle h)
        {
            FSharpOption<DomainTypes.Haggle> hooked = h.cfc == null ? null : FSharpFunc<string, DomainTypes.Haggle>.InvokeFast(h.cfc.Value, tool, h);
            return hooked != null ? hooked.Value : h;
        }

        /// <summary>
        /// The player shows a card: the move goes into the history, then the card hook answers if
        /// it is set and answers, else the card pipes and their stopper do.
        /// </summary>
        public static DomainTypes.Haggle playerSuggestCard(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = record(DomainTypes.HaggleAction.NewPlayerSuggestCard(card), h);
            FSharpOption<DomainTypes.Haggle> hooked = r.ces == null ? null : FSharpFunc<DomainTypes.Card, DomainTypes.Haggle>.InvokeFast(r.ces.Value, card, r);
            return hooked != null ? hooked.Value : Pipe.run(card, r, r.ceu);
        }

        /// <summary>
        /// One tick passes: the tick count goes up, then the tick hook answers if it is set and
        /// answers, else the first tick pipe that answers; if none does, the haggle stays as it is.
        /// </summary>
        public static DomainTypes.Haggle tick(DomainTypes.Haggle h)
        {
            DomainTypes.Haggle r = new DomainTypes.Haggle(h.cej, h.cek + 1, h.cel, h.cem, h.cen, h.ceo, h.cep, h.ceq, h.cer, h.ces, h.cet, h.ceu, h.cev, h.cew, h.cex, h.cey, h.cez, h.cfa, h.cfb, h.cfc, h.cfd, h.cfe);
            FSharpOption<DomainTypes.Haggle> hooked = r.cfd == null ? null : r.cfd.Value.Invoke(r);
            if (hooked != null)
                return hooked.Value;
            foreach (Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> pipe in r.cfa)
            {
                FSharpOption<DomainTypes.Haggle> answer = pipe.Item2.Invoke(r);
                if (answer != null)
                    return answer.Value;
            }
            return r;
        }
    }
}
