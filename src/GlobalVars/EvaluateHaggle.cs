/*
 * Each method takes a haggle and a pawnshop and returns either that same pawnshop or one with a
 * single named entry changed. The decision rests on the customer's known cards, the item's cards,
 * the customer's personality, the price or a global variable. Because every method ends with the
 * pawnshop, calls can be chained, each taking the previous result. checkForFakeOrBasicError raises
 * the precise entry while checkForPrecise lowers it, so their net effect depends on which of them
 * run.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Numerics;
using DomainTypes = VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed.GlobalVars
{
    public static class EvaluateHaggle
    {
        public static DomainTypes.Pawnshop checkForBuyBack(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            // buyBackPromise is incremented only when Infoscreen.has finds yellow_buyback among
            // the customer's known cards; otherwise the pawnshop is returned as given.
            string name = "yellow_buyback";
            FSharpList<DomainTypes.Card> cards = haggle.customer.knownCards;
            return Infoscreen.has(name, cards) ? GeneralUtils.contextPlusPlus("buyBackPromise", pawnshop) : pawnshop;
        }

        public static DomainTypes.Pawnshop checkForFirstFake(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            // Counts the item's cards whose id contains fakeBrand anywhere. Only a count of
            // exactly one sets firstFake, so an item with two such cards leaves the flag as it
            // was.
            FSharpFunc<DomainTypes.Card, bool> predicate = FSharpFunc<DomainTypes.Card, bool>.FromConverter(c => c.id.Contains("fakeBrand"));
            FSharpList<DomainTypes.Card> source = ListModule.Filter(predicate, haggle.item.cards);
            return ListModule.Length(source) == 1 ? Pawnshop.setContextTrue("firstFake", pawnshop) : pawnshop;
        }

        public static DomainTypes.Pawnshop checkForFakeOrBasicError(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            // Only the presence of openYellowCard matters, since a missing key gives a null
            // option; the stored value is never read.
            FSharpOption<string> fSharpOption = pawnshop.globalVars.TryFind("openYellowCard");
            if (fSharpOption != null) {
                // Raises precise when the item is fake and the customer is not known to know it,
                // or when the haggle failed basic appraisal. A fake the customer already knows
                // about still counts if the appraisal failed.
                return ((ItemFunctions.isFake(haggle.item) && !Customer.knowsFake<DomainTypes.Haggle>(haggle.customer)) || Haggle.failedBasicAppraisal(haggle)) ? GeneralUtils.contextPlusPlus("precise", pawnshop) : pawnshop;
            } else {
                return pawnshop;
            }
        }

        public static DomainTypes.Pawnshop checkForPrecise(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            // Lowers the same precise entry that checkForFakeOrBasicError raises, when
            // yellow_precise is among the customer's known cards.
            string name = "yellow_precise";
            FSharpList<DomainTypes.Card> cards = haggle.customer.knownCards;
            return Infoscreen.has(name, cards) ? GeneralUtils.contextMinusMinus("precise", pawnshop) : pawnshop;
        }

        public static DomainTypes.Pawnshop checkForFraud(double price, DomainTypes.Haggle haggle, DomainTypes.Pawnshop p)
        {
            // The estimate uses the customer's known cards merged with the player's cards, then
            // passed through removeYellowRed.
            FSharpList<DomainTypes.Card> cards = Infoscreen.removeYellowRed(Infoscreen.combineInfoscreen(haggle.customer.knownCards, haggle.playerCards));
            // Needs a non-empty playerCards and a price strictly below half the estimate of the combined
            // cards after removeYellowRed: with an estimate of 200, 99 counts but 100 does not.
            return (haggle.playerCards.Length > 0) && (price < Infoscreen.estimatePrice(cards) * 0.50) ? GeneralUtils.contextPlusPlus("fraud", p) : p;
        }

        public static DomainTypes.Pawnshop checkForFixieSuccess(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            // Only the Fixie personality moves dealWithFixieSuccess. Neither price nor outcome is
            // checked here, so whether the deal counts as a success is up to the caller.
            switch (haggle.customer.personality) {
                case DomainTypes.Personality.Fixie:
                    return GeneralUtils.contextPlusPlus("dealWithFixieSuccess", pawnshop);
                default:
                    return pawnshop;
            }
        }

        public static DomainTypes.Pawnshop checkForFixieFail(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            // Same personality test as checkForFixieSuccess, but it moves the separate
            // dealWithFixieFail entry.
            switch (haggle.customer.personality) {
                case DomainTypes.Personality.Fixie:
                    return GeneralUtils.contextPlusPlus("dealWithFixieFail", pawnshop);
                default:
                    return pawnshop;
            }
        }

        public static DomainTypes.Pawnshop checkForRed(DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            return Infoscreen.hasRed(haggle.customer.knownCards) ? GeneralUtils.contextPlusPlus("redUsed", pawnshop) : pawnshop;
        }

        public static DomainTypes.Pawnshop checkForUnder75(double price, DomainTypes.Haggle haggle, DomainTypes.Pawnshop pawnshop)
        {
            FSharpOption<string> fSharpOption = pawnshop.globalVars.TryFind("charCbokhoAsk");
            if (fSharpOption != null) {
                FSharpOption<string> fSharpOption2 = fSharpOption;
                // Only the exact strings true or True enable the check. Because the comparison is
                // ordinal, TRUE, any other value or a missing key return the pawnshop unchanged.
                if (string.Equals(fSharpOption2.Value, "true", StringComparison.Ordinal) || string.Equals(fSharpOption2.Value, "True", StringComparison.Ordinal)) {
                    // Estimated from customer.knownCards alone and compared strictly: with an estimate of 400,
                    // 299 counts but 300 does not.
                    return (Infoscreen.estimatePrice(haggle.customer.knownCards) * 0.75 > price) ? GeneralUtils.contextPlusPlus("under75", pawnshop) : pawnshop;
                }
            }
            return pawnshop;
        }
    }
}
