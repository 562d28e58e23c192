/*
 * Updates three reputation meters on a pawnshop: trusted, recommended and appraised. Each update
 * reads a raw integer through Card, adds a step, clamps the sum to a fixed range and writes it
 * back through Card, which returns the pawnshop to pass on. The trusted and appraised updates run
 * only when their global boolean flag is set. The recommended update runs only when display slot 0
 * holds the item being sold. If a guard fails, the pawnshop comes back unchanged.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using DomainTypes = VelmeRix.NoUmbrellasAllowed.DomainTypes;
using GeneralUtils = VelmeRix.NoUmbrellasAllowed.GeneralUtils;
using ItemFunctions = VelmeRix.NoUmbrellasAllowed.ItemFunctions;

namespace VelmeRix.NoUmbrellasAllowed.Reputation
{
    public static class Trusted
    {
        /// <summary>
        /// rnd.Next(1, 3) has an exclusive upper bound, so each call lowers the trusted raw value
        /// by 1 or 2.
        /// </summary>
        public static DomainTypes.Pawnshop haggleSuccessPoint(DomainTypes.Pawnshop pawnshop)
        {
            if (GeneralUtils.getBoolGlobalVar("Mechanic.Reputation.trusted", pawnshop))
            {
                var curr = Card.getTrustedRaw(pawnshop) - GeneralUtils.rnd.Next(1, 3);

                // The result is clamped to [-100, 100]. For example, a raw value of -99 minus 2
                // gives -101, which is saved as -100.
                if (curr <= -100) return Card.saveTrustedRaw(-100, pawnshop);
                if (curr >= 100) return Card.saveTrustedRaw(100, pawnshop);

                return Card.saveTrustedRaw(curr, pawnshop);
            }

            return pawnshop;
        }

        /// <summary>
        /// Mirrors haggleSuccessPoint but raises the raw value by 1 or 2, under the same clamp. For
        /// example, 99 plus 2 gives 101, which is saved as 100.
        /// </summary>
        public static DomainTypes.Pawnshop haggleFailPoint(DomainTypes.Pawnshop pawnshop)
        {
            if (GeneralUtils.getBoolGlobalVar("Mechanic.Reputation.trusted", pawnshop))
            {
                var curr = Card.getTrustedRaw(pawnshop) + GeneralUtils.rnd.Next(1, 3);

                if (curr <= -100) return Card.saveTrustedRaw(-100, pawnshop);
                if (curr >= 100) return Card.saveTrustedRaw(100, pawnshop);

                return Card.saveTrustedRaw(curr, pawnshop);
            }

            return pawnshop;
        }
    }

    public static class Recommended
    {
        /// <summary>
        /// Every tier check first rejects an inventory with two or more cards that Card.isNagative
        /// flags. Each later tier adds card requirements and a higher estimated-price floor: 30,
        /// 80, 200 and 300.
        /// </summary>
        public static bool tier1(DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
        {
            var nagCards = inven.cardlist.Where(c => Card.isNagative(c)).ToList();
            if (nagCards.Count() < 2)
            {
                // Price Display estimatedPrice >= 30
                return Display.estimatePriceForSale(pawnshop, true, inven.item.cards) >= 30;
            }
            return false;
        }

        public static bool tier2(DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
        {
            var nagCards = inven.cardlist.Where(c => Card.isNagative(c)).ToList();
            if (nagCards.Count() < 2)
            {
                // has popularity positive
                // Price Display estimatedPrice >= 80
                bool hasPop = inven.cardlist.Any(card =>
                {
                    // The static string.Equals compares ordinally, so a category written in
                    // different case does not count.
                    if (string.Equals(card.category, "popularity"))
                        return Card.isPositive(card);
                    return false;
                });

                if (hasPop)
                {
                    return Display.estimatePriceForSale(pawnshop, true, inven.item.cards) >= 80;
                }

                return false;
            }
            return false;
        }

        public static bool tier3(DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
        {
            var nagCards = inven.cardlist.Where(c => Card.isNagative(c)).ToList();
            if (nagCards.Count() < 2)
            {
                // has figure positive
                // has brand in A or AA
                // Price Display estimatedPrice >= 200
                bool hasFigure = inven.cardlist.Any(card =>
                {
                    if (string.Equals(card.category, "figure"))
                        return Card.isPositive(card);
                    return false;
                });

                // A brand matches by substring, so a card id qualifies if it contains any entry
                // from brandListA or brandListAA.
                bool hasBrand = inven.cardlist.Any(card =>
                {
                    string cardId = card.id;
                    if (ItemFunctions.brandListA.Any(b => cardId.Contains(b))) return true;
                    return ItemFunctions.brandListAA.Any(cc => cardId.Contains(cc));
                });

                if (hasFigure && hasBrand)
                {
                    return Display.estimatePriceForSale(pawnshop, true, inven.item.cards) >= 200;
                }

                return false;
            }
            return false;
        }

        public static bool tier4(DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
        {
            var nagCards = inven.cardlist.Where(c => Card.isNagative(c)).ToList();
            if (nagCards.Count() < 2)
            {
                // has doubling card
                // has brand in AA
                // Price Display estimatedPrice >= 300
                bool hasDoubling = inven.cardlist.Any(card => Card.isDoubling(card));

                // Unlike tier3, only brandListAA entries count here.
                bool hasBrand = inven.cardlist.Any(card =>
                {
                    string cardId = card.id;
                    return ItemFunctions.brandListAA.Any(cc => cardId.Contains(cc));
                });

                if (hasDoubling && hasBrand)
                {
                    return Display.estimatePriceForSale(pawnshop, true, inven.item.cards) >= 300;
                }

                return false;
            }
            return false;
        }

        /// <summary>
        /// Moves the recommended meter by one step, up when the current tier's rules hold and down
        /// otherwise.
        /// </summary>
        public static DomainTypes.Pawnshop evaluateSale(DomainTypes.Inven inven, DomainTypes.Pawnshop pawnshop)
        {
            // The && short-circuits, so Value is read only after IsSome confirms that slot 0 holds
            // a display.
            if (FSharpOption<DomainTypes.Display>.get_IsSome(pawnshop.display[0]) &&
                String.Equals(pawnshop.display[0].Value.inven.item.id,
                   inven.item.id))
            {
                var tier = Card.recommendedTier(pawnshop);
                bool rulesMet;
                switch (tier)
                {
                    case 1:
                        rulesMet = tier1(inven, pawnshop);
                        break;
                    case 2:
                        rulesMet = tier2(inven, pawnshop);
                        break;
                    case 3:
                        rulesMet = tier3(inven, pawnshop);
                        break;
                    case 4:
                        rulesMet = tier4(inven, pawnshop);
                        break;
                    // Tier 5 has no rule set of its own and is judged by the tier4 rules.
                    case 5:
                        rulesMet = tier4(inven, pawnshop);
                        break;
                    // Any tier outside 1 to 5 throws instead of leaving the meter unchanged.
                    default:
                        throw new DomainTypes.CoreException("unhandled recommended tier");
                }

                int movePoint = rulesMet ? 1 : -1;

                var curr = Card.getRecommendedRaw(pawnshop) + movePoint;

                // The result is clamped to [0, 25]. For example, a raw value of 25 with the rules
                // met gives 26, which is saved as 25.
                if (curr <= 0) return Card.saveRecommendedRaw(0, pawnshop);
                if (curr >= 25) return Card.saveRecommendedRaw(25, pawnshop);

                return Card.saveRecommendedRaw(curr, pawnshop);
            }

            return pawnshop;

        }
    }

    public static class Appraised
    {
        /// <summary>
        /// Returns a reward of 5, 4 or 3, checked in that order, or a penalty equal to minus the
        /// appraised tier. For example, with no wrong or missing cards, one player card and tier 2,
        /// the first check fails on the player card and the second returns 4. At tier 3 the same
        /// haggle falls through to 3. With one wrong card at tier 3, the result is -3.
        /// </summary>
        public static int appraisalPoint(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            var tier = Card.appraisedTier(pawnshop);

            var wrong = HaggleContext.EvaluateInfo.numWrongCard(haggle);

            var missing = HaggleContext.EvaluateInfo.numMissingCard(haggle);

            // Having any player cards at all counts as a negative condition and blocks only the
            // top reward.
            var negCondi = haggle.playerCards.Length > 0;

            var matchPattern = new Tuple<int, int, int, bool>(wrong, missing, tier, negCondi);
            // 5 (+15%) no wrong card, no missing, less than 4 appraise point and no negative condition
            if(matchPattern.Item1 == 0 && matchPattern.Item2 == 0 && !(matchPattern.Item4) &&
               matchPattern.Item3 < 4)
            {

                return 5;
            }

            // 4 (+10%) no wrong card, no missing, less than 3 appraise point
            if (matchPattern.Item1 == 0 && matchPattern.Item2 == 0 && matchPattern.Item3 < 3)
            {
                return 4;
            }

            // 3 (+5%) no wrong card, less than 2 missing
            if (matchPattern.Item1 == 0 && matchPattern.Item2 < 2)
                return 3;

            // The penalty grows with the tier, so higher tiers lose more when the appraisal falls
            // short.
            return -1 * tier;
        }

        public static DomainTypes.Pawnshop evaluateHaggle(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            if (GeneralUtils.getBoolGlobalVar("Mechanic.Reputation.appraised", pawnshop))
            {
                // The gain comes from appraisalPoint, so it ranges from minus the tier up to 5 per
                // haggle.
                var curr = Card.getAppraisedRaw(pawnshop) + appraisalPoint(haggle, pawnshop);

                // The result is clamped to [-15, 375]. For example, 372 plus 5 gives 377, which is
                // saved as 375.
                if (curr <= -15) return Card.saveAppraisedRaw(-15, pawnshop);
                if (curr >= 375) return Card.saveAppraisedRaw(375, pawnshop);

                return Card.saveAppraisedRaw(curr, pawnshop);
            }

            return pawnshop;
        }
    }
}
