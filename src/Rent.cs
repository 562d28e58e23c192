/*
 * Applies renting changes to a pawnshop state by building a new Pawnshop from the old one's
 * fields, changing only the inventory and, for two methods, the display or history. rentItem and
 * returnItem set the lent-out flag of the inventory entries whose item id matches. damageItem and
 * applyTotallyWrecked rewrite condition cards on both the item and the entry's card list.
 * returnItemFail records the item as lost and removes it. The F# lists are rebuilt with
 * ListModule.Map and Filter, so callers must keep the returned Pawnshop.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class Rent
    {
        /// <summary>
        /// Takes the item off display through Pawnshop.removeItemFromDisplayById first, then maps
        /// the inventory of that result rather than the argument, so the display change is kept.
        /// Every entry with the id gets its fourth Inven argument, lentOut, set to true.
        /// </summary>
        public static DomainTypes.Pawnshop rentItem(string id, DomainTypes.Pawnshop pawnshop)
        {
            var removedPawnshop = Pawnshop.removeItemFromDisplayById(id, pawnshop);

            return new DomainTypes.Pawnshop(removedPawnshop.balance, removedPawnshop.visitors, removedPawnshop.globalVars, removedPawnshop.history, removedPawnshop.estates, removedPawnshop.loans,
                ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(i => i.item.id == id ? new DomainTypes.Inven(i.preprice, i.customPrice, i.item, true, i.inspected, i.cardlist) : i), removedPawnshop.inven),
                removedPawnshop.display, removedPawnshop.date, removedPawnshop.cardList);
        }

        /// <summary>
        /// Sets lentOut back to false for each matching entry. The display is copied unchanged, so
        /// the item is not put back on display here.
        /// </summary>
        public static DomainTypes.Pawnshop returnItem(string id, DomainTypes.Pawnshop pawnshop)
        {
            var pshop = pawnshop;

            return new DomainTypes.Pawnshop(pshop.balance, pshop.visitors, pshop.globalVars, pshop.history, pshop.estates, pshop.loans,
                ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(i => i.item.id == id ? new DomainTypes.Inven(i.preprice, i.customPrice, i.item, false, i.inspected, i.cardlist) : i), pshop.inven),
                pshop.display, pshop.date, pshop.cardList);
        }

        public static DomainTypes.Pawnshop damageItem(string itemID, DomainTypes.Pawnshop pawnshop)
        {
            // Both lambdas match cards of tier 0 whose category is exactly "condition". The first
            // keeps every other card, and the second returns the first match or None.
            Func<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>> removeTier1Condition = cards => ListModule.Filter<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => !(c.tier == 0 && String.Equals(c.category, "condition"))), cards);
                Func<FSharpList<DomainTypes.Card>, FSharpOption<DomainTypes.Card>> getTier1Condition = cards => ListModule.TryFind<DomainTypes.Card>(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => c.tier == 0 && String.Equals(c.category, "condition")), cards);

            // Steps a condition card one grade down by id: blue_perfect becomes blue_slightdmg,
            // blue_slightdmg becomes blue_fairlydmg, and blue_fairlydmg becomes blue_novalue.
            // blue_novalue and any other card come back unchanged, so repeated damage stops at the
            // last grade. Replacement cards are looked up in pawnshop.cardList by key.
            Func<DomainTypes.Card, DomainTypes.Card> getCardConditionDowngrade = card =>
                {
                    string cardKey = card.id;

                    if (String.Equals(cardKey, "blue_perfect")) return pawnshop.cardList["blue_slightdmg"];
                    else if (String.Equals(cardKey, "blue_slightdmg")) return pawnshop.cardList["blue_fairlydmg"];
                    else if (String.Equals(cardKey, "blue_fairlydmg")) return pawnshop.cardList["blue_novalue"];
                    else return card;
                };

            var cardConditionDowngrade = new Func<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>(cards => ListModule.Map<DomainTypes.Card, DomainTypes.Card>(FSharpFunc<DomainTypes.Card, DomainTypes.Card>.FromConverter(getCardConditionDowngrade.Invoke), cards));

            var infoConditionDowngrade = new Func<FSharpOption<DomainTypes.Card>, FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>((FSharpOption<DomainTypes.Card> cardOption, FSharpList<DomainTypes.Card> original) =>
            {
                // F# None arrives in C# as null, so this test stands for no tier-0 condition found
                // on the item.
                if (cardOption is null)
                {
                    // there is no condition => downgrade the original cards
                    return cardConditionDowngrade(original);
                }
                else
                {
                    // we have a condition => pass itself as conditions, available via assume
                    var conditions = original;
                    return Infoscreen.assume(cardOption.Value, conditions);
                }
            });

            // target is the entry's card list and origin is the item's cards. The old tier-0
            // condition is dropped from target first, so that assume receives a list without it
            // and the condition taken from origin takes its place.
            var applyConditionDowngradeToInfo = new Func<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>((FSharpList<DomainTypes.Card> target, FSharpList<DomainTypes.Card> origin) =>
            {
                var removedCondition = removeTier1Condition(target);
                FSharpOption<DomainTypes.Card> maybeCondition = getTier1Condition(origin);
                return infoConditionDowngrade(maybeCondition, removedCondition);
            });

            var invenItemDowngrade = new Func<DomainTypes.Inven, DomainTypes.Inven>(inven =>
                new DomainTypes.Inven(
                    inven.preprice, inven.customPrice,
                    new DomainTypes.Item(inven.item.id, inven.item.imageId, inven.item.name,
                        cardConditionDowngrade(inven.item.cards),
                        inven.item.info),
                    inven.lentOut, inven.inspected, inven.cardlist
                    )
            );

            var invenInfoDowngrade = new Func<DomainTypes.Inven, DomainTypes.Inven>(inven =>
                new DomainTypes.Inven(
                    inven.preprice, inven.customPrice,
                    inven.item, inven.lentOut, inven.inspected,
                    applyConditionDowngradeToInfo(inven.cardlist, inven.item.cards)
                    )
            );

            // Order matters: the item's cards are downgraded first, and invenInfoDowngrade then
            // reads that downgraded item. For example, if blue_perfect is the item's tier-0
            // condition, the card list ends up with blue_slightdmg assumed in place of its former
            // condition. If the item has no such card, the card list itself is downgraded card by
            // card.
            var invenConditionDowngrade = new Func<DomainTypes.Inven, DomainTypes.Inven>(inv =>
            {
                return inv.item.id == itemID ?
                    invenInfoDowngrade(invenItemDowngrade(inv))
                    : inv;
            });

            // Entries with other ids pass through unchanged, so if no entry matches, the inventory
            // comes out equal to the input.
            var sheets = ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(invenConditionDowngrade.Invoke), pawnshop.inven);

            return new DomainTypes.Pawnshop(pawnshop.balance, pawnshop.visitors, pawnshop.globalVars, pawnshop.history, pawnshop.estates, pawnshop.loans, sheets, pawnshop.display, pawnshop.date, pawnshop.cardList);
        }

        public static DomainTypes.Pawnshop applyTotallyWrecked(string itemID, DomainTypes.Pawnshop pawnshop)
        {
            // Passes Card.totallyWrecked through Infoscreen.assume for both the item's cards and
            // the entry's card list of each matching entry, keeping the two in step. Price,
            // lentOut and inspected stay as they were.
            var func = new Func<DomainTypes.Inven, DomainTypes.Inven>(inv =>
                inv.item.id == itemID ?
                new DomainTypes.Inven(inv.preprice, inv.customPrice,
                    new DomainTypes.Item(inv.item.id, inv.item.imageId, inv.item.name, Infoscreen.assume(Card.totallyWrecked, inv.item.cards), inv.item.info),
                    inv.lentOut, inv.inspected,
                    Infoscreen.assume(Card.totallyWrecked, inv.cardlist)
                    ) : inv);

            var sheets = ListModule.Map<DomainTypes.Inven, DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, DomainTypes.Inven>.FromConverter(func.Invoke), pawnshop.inven);

            return new DomainTypes.Pawnshop(pawnshop.balance, pawnshop.visitors, pawnshop.globalVars, pawnshop.history, pawnshop.estates, pawnshop.loans, sheets, pawnshop.display, pawnshop.date, pawnshop.cardList);
        }

        public static DomainTypes.Pawnshop returnItemFail(string itemId, DomainTypes.Pawnshop pawnshop)
        {
            // TryFind returns the first entry with the id. None arrives as null, so the check
            // below fails for a missing item and the pawnshop is returned as it was.
            FSharpOption<DomainTypes.Inven> inv = ListModule.TryFind<DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, bool>.FromConverter(i => String.Equals(i.item.id, itemId)), pawnshop.inven);
            if (inv is FSharpOption<DomainTypes.Inven> && inv != null)
            {
                // A Lost record holding the found item is paired with the current date and consed
                // onto the front of history. Every inventory entry with the id is then filtered
                // out. Each display slot holding that item becomes None, while empty slots stay
                // None, so the display list keeps its length and the other slots keep their
                // positions.
                return new DomainTypes.Pawnshop(
                    pawnshop.balance,
                    pawnshop.visitors,
                    pawnshop.globalVars,
                    FSharpList<Tuple<int, DomainTypes.Record>>.Cons(new Tuple<int, DomainTypes.Record>(pawnshop.date, DomainTypes.Record.NewLost(new DomainTypes.Lost(inv.Value.item))), pawnshop.history),
                    pawnshop.estates, pawnshop.loans,
                    ListModule.Filter<DomainTypes.Inven>(FSharpFunc<DomainTypes.Inven, bool>.FromConverter(i => !String.Equals(i.item.id, itemId)), pawnshop.inven),
                    ListModule.Map<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>(FSharpFunc<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>.FromConverter(d => d == null ? null : String.Equals(d.Value.inven.item.id, itemId) ? null : d), pawnshop.display),
                    pawnshop.date, pawnshop.cardList
                );
            }
            return pawnshop;
        }
    }
}
