using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed {
    public static partial class Display {
        public static double margin(DomainTypes.Display display) {
            double itemPrice = Infoscreen.estimateItemPrice(display.inven.item);

            // A zero customPrice returns -1 in place of a margin. Otherwise the margin is the fraction of
            // itemPrice, e.g. customPrice 150 against an estimate of 100 gives 0.5. If itemPrice is 0 the
            // division gives infinity or NaN, not an exception.
            if (display.inven.customPrice.Value == 0) {
                return -1;
            } else {
                return (display.inven.customPrice.Value - itemPrice) / itemPrice;
            }
        }

        public static bool isDisplayEmpty(DomainTypes.Pawnshop pawnshop) {
            // Empty slots (None) and displays whose forced flag is set never count as holding
            // something for sale.
            return !pawnshop.display
                .Any(option => OptionModule.IsSome(option) && (
                    option.Value.forced ?
                        false :
                        ItemForSale.isForSale(option.Value.inven.item, pawnshop)
                ));
        }

        public static int countCardInven(string cardID, DomainTypes.Pawnshop pawnshop) {
            // Each stock item counts once, no matter how many of its cards match cardID.
            return pawnshop.inven
                .Where(inven => inven.item.cards
                    .Any(c =>
                        string.Equals(c.id, cardID)
                    )
                )
                .Count();
        }

        // true when no display holds an unsold item that is for sale
        public static bool isEmpty(DomainTypes.Pawnshop pawnshop) {
            var res = !pawnshop.display
                .Where(d => OptionModule.IsSome(d) && (
                    d.Value.forced ? false : ItemForSale.isForSale(d.Value.inven.item, pawnshop)))
                .Any();

            return res;

        }

        // true when no display holds an unsold item
        public static bool isReallyEmpty(DomainTypes.Pawnshop pawnshop) {
            // Unlike isEmpty, any occupied display with forced unset counts, whether or not its item
            // is for sale.
            return !pawnshop.display
                .Any(d => OptionModule.IsSome(d) && (d.Value.forced ? false : true));
        }

        // return active scored cards by display
        public static FSharpList<string> checkDisplay(DomainTypes.Display display) {
            // Names are appended in check order, so the result always reads onDiscount, isLimited,
            // isNew, with inactive ones left out.
            Func<FSharpList<string>, Func<DomainTypes.Display, bool>, string, FSharpList<string>> addIf =
                (l, check, name) => check(display) ?
                    ListModule.Append(l, FSharpList<string>.Cons(name, FSharpList<string>.Empty)) :
                    l;

            return addIf(addIf(addIf(FSharpList<string>.Empty,
                d => onDiscount(d), "onDiscount"),
                d => isLimited(d), "isLimited"),
                d => isNew(d), "isNew");
        }

        public static bool brandStore(DomainTypes.Pawnshop p) {
            // The shop counts as a brand store when at least 4 entries of Card.brandAPlusPlus
            // appear among the shop's cards of the displayed items, forced ones left out.
            // Duplicate entries in that list each count.
            return Card.brandAPlusPlus.Aggregate(0, (n, @string) => {
                if (p.display.Any(d => OptionModule.IsSome(d) && !d.Value.forced && d.Value.inven.cardlist.Any(c => string.Equals(c.id, @string)))) {
                    return n + 1;
                } else {
                    return n;
                }
            }) >= 4;
        }

        // return active scored cards by pawnshop
        public static FSharpList<string> checkDisplays(DomainTypes.Pawnshop p) {
            Func<FSharpList<string>, Func<DomainTypes.Pawnshop, bool>, string, FSharpList<string>> addIf =
                (l, check, name) => check(p) ?
                    ListModule.Append(l, FSharpList<string>.Cons(name, FSharpList<string>.Empty)) :
                    l;

            return addIf(addIf(addIf(FSharpList<string>.Empty,
                shop => museum(shop), "museum"),
                shop => brandStore(shop), "brandStore"),
                shop => popularStore(shop), "popularStore");
        }

        public static DomainTypes.Pawnshop attacked(DomainTypes.Pawnshop p) {
            // The abilities 1, 5, 6, 9, 10 and 11 are added in that order, each on the shop
            // returned by the previous AddAbility.
            return FSharpList<int>.Cons(1, FSharpList<int>
                .Cons(5, FSharpList<int>
                    .Cons(6, FSharpList<int>
                        .Cons(9, FSharpList<int>
                            .Cons(10, FSharpList<int>
                                .Cons(11, FSharpList<int>.Empty))))))
                .Aggregate<int, DomainTypes.Pawnshop>(p, (P, abilityID) =>
                    P.AddAbility(abilityID));
        }

        // estimated price by tier from cards in stock
        public static double estimatePriceForSale(DomainTypes.Pawnshop pawnshop, bool recommended, FSharpList<DomainTypes.Card> @is) {
            int appTier = Card.appraisedTier(pawnshop);
            int recTier = Card.recommendedTier(pawnshop);

            // The tier rules apply in a fixed order: the tier 1 and tier 4 ignores first, then the
            // tier 5 halving and ignoring, then the recommendation star. Since halfNegative runs
            // before ignoreCondition, a negative "condition" card at tier 5 is halved and then
            // ignored.
            Func<DomainTypes.Card, DomainTypes.Card> bluePop = card =>
                appTier != 1 || !string.Equals(card.id, "blue_pop") ?
                    card :
                    Card.ignoreCard(card);

            Func<DomainTypes.Card, DomainTypes.Card> bluePerfect = card =>
                appTier != 1 || !string.Equals(card.id, "blue_perfect") ?
                    card :
                    Card.ignoreCard(card);

            Func<DomainTypes.Card, DomainTypes.Card> figures = card =>
                appTier != 4 || !Card.badFigures.Contains(card.id) ?
                    card :
                    Card.ignoreCard(card);

            Func<DomainTypes.Card, DomainTypes.Card> althAppTier = card =>
                figures(bluePerfect(bluePop(card)));

            Func<DomainTypes.Card, DomainTypes.Card> halfNegative = card =>
                appTier != 5 || !Card.isNagative(card) ?
                    card :
                    Card.halfEstimate(card);

            // This only ignores a card that is still negative after halfNegative, so it depends on
            // Card.isNagative judging the halved card.
            Func<DomainTypes.Card, DomainTypes.Card> ignoreCondition = card =>
                appTier != 5 || !string.Equals(card.category, "condition") || !Card.isNagative(card) ?
                    card :
                    Card.ignoreCard(card);

            Func<DomainTypes.Card, DomainTypes.Card> condition = card =>
                ignoreCondition(halfNegative(card));

            // Only recommendation tier 3 doubles a positive "popularity" card; every other card
            // passes through unchanged.
            Func<DomainTypes.Card, DomainTypes.Card> star = card =>
                recTier != 3 || !string.Equals(card.category, "popularity") || !Card.isPositive(card) ?
                    card :
                    Card.doubleEstimate(card);

            // With recommended false, cards whose id is recommended are dropped before pricing;
            // with true, all cards are kept and the star doubling applies on top.
            return Infoscreen.estimatePrice(recommended
                ? ListModule.OfSeq(@is.Select(card =>
                    star(condition(althAppTier(card)))))
                : ListModule.OfSeq(@is.Where(card =>
                    !Card.isRecommended(card.id))
                    .Select(card =>
                        condition(althAppTier(card))))
            );

        }
    }
}
