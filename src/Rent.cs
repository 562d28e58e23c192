using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class Rent
    {
        public static DomainTypes.Pawnshop rentItem(string id, DomainTypes.Pawnshop pawnshop)
        {
            // The item leaves the display desk before it is marked as lent, so a lent item is
            // never on show.
            var removedPawnshop = Pawnshop.removeItemFromDisplayById(id, pawnshop);

            return new DomainTypes.Pawnshop(removedPawnshop.RemainingSchedule, removedPawnshop.HighFiveStarsTomorrow, removedPawnshop.NotDrop, removedPawnshop.History, removedPawnshop.CID, removedPawnshop.PID,
                ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(i => i.item.itemId == id ? new DomainTypes.Inven(i.pawnshopDate, i.playerbot, i.item, true, i.rented, i.infocards) : i), removedPawnshop.Sheets),
                removedPawnshop.Desk, removedPawnshop.TID, removedPawnshop.Cards);
        }

        /// <summary>
        /// The item is not put back on the display desk here; only the same flag set by rentItem is
        /// cleared to false.
        /// </summary>
        public static DomainTypes.Pawnshop returnItem(string id, DomainTypes.Pawnshop pawnshop)
        {
            var pshop = pawnshop;

            return new DomainTypes.Pawnshop(pshop.RemainingSchedule, pshop.HighFiveStarsTomorrow, pshop.NotDrop, pshop.History, pshop.CID, pshop.PID,
                ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(i => i.item.itemId == id ? new DomainTypes.Inven(i.pawnshopDate, i.playerbot, i.item, false, i.rented, i.infocards) : i), pshop.Sheets),
                pshop.Desk, pshop.TID, pshop.Cards);
        }

        public static DomainTypes.Pawnshop damageItem(string itemID, DomainTypes.Pawnshop pawnshop)
        {
            Func<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>> removeTier1Condition = cards => ListModule.Filter<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => !(c.condition == 0 && String.Equals(c.cardtype, "condition"))), cards);
                Func<FSharpList<DomainTypes.Card>, FSharpOption<DomainTypes.Card>> getTier1Condition = cards => ListModule.TryFind<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => c.condition == 0 && String.Equals(c.cardtype, "condition")), cards);

            Func<DomainTypes.Card, DomainTypes.Card> getCardConditionDowngrade = card =>
                {
                    string cardKey = card.cardkey;

                    // Each damage lowers the key by one step: perfect to slightly damaged, to
                    // fairly damaged, to no value. A card already at no value or with any other
                    // key stays as it is. The next card is read from the shop's card table by key,
                    // so a missing key there makes the indexer fail.
                    if (String.Equals(cardKey, "blue_perfect")) return pawnshop.Cards["blue_slightdmg"];
                    else if (String.Equals(cardKey, "blue_slightdmg")) return pawnshop.Cards["blue_fairlydmg"];
                    else if (String.Equals(cardKey, "blue_fairlydmg")) return pawnshop.Cards["blue_novalue"];
                    else return card;
                };

            var cardConditionDowngrade = new Func<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>(cards => ListModule.Map<DomainTypes.Card, DomainTypes.Card>(FSharpFunc<DomainTypes.Card, DomainTypes.Card>.FromConverter(getCardConditionDowngrade.Invoke), cards));

            var infoConditionDowngrade = new Func<FSharpOption<DomainTypes.Card>, FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>((FSharpOption<DomainTypes.Card> cardOption, FSharpList<DomainTypes.Card> original) =>
            {
                // An F# None reaches C# as null, so null here means no tier-1 condition card was
                // found.
                if (cardOption is null)
                {
                    // there is no condition => downgrade the original cards
                    return cardConditionDowngrade(original);
                }
                else
                {
                    // we have a condition => pass itself as conditions, available via assume
                    var conditions = original;
                    // A tier-1 condition card on the item replaces the display's own condition
                    // through assume; the display cards are not downgraded in that case.
                    return Infoscreen.assume(cardOption.Value, conditions);
                }
            });

            var applyConditionDowngradeToInfo = new Func<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>((FSharpList<DomainTypes.Card> target, FSharpList<DomainTypes.Card> origin) =>
            {
                // The tier-1 condition card is removed from the display cards before a new one is
                // applied, so the display never keeps a stale condition card from an earlier step.
                var removedCondition = removeTier1Condition(target);
                // The condition is looked up on the item's cards, not the display cards; the
                // display follows the item.
                FSharpOption<DomainTypes.Card> maybeCondition = getTier1Condition(origin);
                return infoConditionDowngrade(maybeCondition, removedCondition);
            });

            var invenItemDowngrade = new Func<DomainTypes.Inven, DomainTypes.Inven>(inven =>
                new DomainTypes.Inven(
                    inven.pawnshopDate, inven.playerbot,
                    new DomainTypes.Item(inven.item.itemId, inven.item.item_name, inven.item.inputted_desc,
                        cardConditionDowngrade(inven.item.cards),
                        inven.item.required_schedule),
                    inven.givenTo, inven.rented, inven.infocards
                    )
            );

            var invenInfoDowngrade = new Func<DomainTypes.Inven, DomainTypes.Inven>(inven =>
                new DomainTypes.Inven(
                    inven.pawnshopDate, inven.playerbot,
                    inven.item, inven.givenTo, inven.rented,
                    applyConditionDowngradeToInfo(inven.infocards, inven.item.cards)
                    )
            );

            var invenConditionDowngrade = new Func<DomainTypes.Inven, DomainTypes.Inven>(inv =>
            {
                // Only the matching item is changed; the item's cards are downgraded first, then
                // the display info is rebuilt from those downgraded cards, so the order of the two
                // calls matters.
                return inv.item.itemId == itemID ?
                    invenInfoDowngrade(invenItemDowngrade(inv))
                    : inv;
            });

            var sheets = ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(invenConditionDowngrade.Invoke), pawnshop.Sheets);

            return new DomainTypes.Pawnshop(pawnshop.RemainingSchedule, pawnshop.HighFiveStarsTomorrow, pawnshop.NotDrop, pawnshop.History, pawnshop.CID, pawnshop.PID, sheets, pawnshop.Desk, pawnshop.TID, pawnshop.Cards);
        }

        /// <summary>
        /// Total wreck is applied to both the item cards and the display cards with assume, without
        /// the stepwise downgrade used by damageItem.
        /// </summary>
        public static DomainTypes.Pawnshop applyTotallyWrecked(string itemID, DomainTypes.Pawnshop pawnshop)
        {
            var func = new Func<DomainTypes.Inven, DomainTypes.Inven>(inv =>
                inv.item.itemId == itemID ?
                new DomainTypes.Inven(inv.pawnshopDate, inv.playerbot,
                    new DomainTypes.Item(inv.item.itemId, inv.item.item_name, inv.item.inputted_desc, Infoscreen.assume(Card.totallyWrecked, inv.item.cards), inv.item.required_schedule),
                    inv.givenTo, inv.rented,
                    Infoscreen.assume(Card.totallyWrecked, inv.infocards)
                    ) : inv);

            var sheets = ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(func.Invoke), pawnshop.Sheets);

            return new DomainTypes.Pawnshop(pawnshop.RemainingSchedule, pawnshop.HighFiveStarsTomorrow, pawnshop.NotDrop, pawnshop.History, pawnshop.CID, pawnshop.PID, sheets, pawnshop.Desk, pawnshop.TID, pawnshop.Cards);
        }

        public static DomainTypes.Pawnshop returnItemFail(string itemId, DomainTypes.Pawnshop pawnshop)
        {
            FSharpOption<DomainTypes.Inven> inv = ListModule.TryFind<DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, bool>.FromConverter(i => String.Equals(i.item.itemId, itemId)), pawnshop.Sheets);
            // An F# None is null in C#, so this branch runs only when the item exists in the
            // sheets; an unknown id returns the shop unchanged.
            if (inv is FSharpOption<DomainTypes.Inven> && inv != null)
            {
                return new DomainTypes.Pawnshop(
                    pawnshop.RemainingSchedule,
                    pawnshop.HighFiveStarsTomorrow,
                    pawnshop.NotDrop,
                    FSharpList<Tuple<int, DomainTypes.Record>>.Cons(new Tuple<int, DomainTypes.Record>(pawnshop.TID, DomainTypes.Record.NewLost(new DomainTypes.Lost(inv.Value.item))), pawnshop.History),
                    pawnshop.CID, pawnshop.PID,
                    ListModule.Filter<DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, bool>.FromConverter(i => !String.Equals(i.item.itemId, itemId)), pawnshop.Sheets),
                    ListModule.Map<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>(FSharpFunc<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>.FromConverter(d => d == null ? null : String.Equals(d.Value.curr.item.itemId, itemId) ? null : d), pawnshop.Desk),
                    pawnshop.TID, pawnshop.Cards
                );
            }
            // No matching item leaves the shop untouched, with no history record added.
            return pawnshop;
        }
    }
}
