/*
 * Turns a pawnshop's stored reputation scores into percents, tiers and pink modifier cards, and
 * builds cards from their string ids and rebuilds them from those ids. Raw scores are written by
 * the save*Raw methods and read back through global variables. getAppraised, getTrusted and
 * getRecommended map them onto percent scales, and the *TierFromPercent methods cut those scales
 * into tiers 1 to 5 whose bounds the *Range methods list. A pink card's id carries its percent and
 * a jewel card's id carries jewel, carat and cutting, so the *FromId methods can parse them back
 * into the same card. Each card's estimate is an F# function from price to price, which
 * halfEstimate, doubleEstimate and ignoreCard wrap into new cards.
 */
using System;
using FSharp.Data;
using Newtonsoft.Json;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using System.Globalization;

using static VelmeRix.NoUmbrellasAllowed.GeneralUtils;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Card
    {
        /*
         *  Everything has a VALUE and a RANGE
         *  and we just make two functions between them
         */
        public static Tuple<int, int> appraisedRange(int tier)
        {
            // Bounds are inclusive and match appraisedTierFromPercent: tier 1 holds the negative
            // percents -10 to -1, tier 2 holds 0 to 9, and tier 5 runs from 30 to 40.
            switch (tier)
            {
                case 1:
                    return Tuple.Create(-10, -1);
                case 2:
                    return Tuple.Create(0, 9);
                case 3:
                    return Tuple.Create(10, 19);
                case 4:
                    return Tuple.Create(20, 29);
                case 5:
                    return Tuple.Create(30, 40);
                default:
                    throw new CoreException("unhandled tier"); // shouldn't be neccesary
            }
        }

        /// <summary>
        /// Percent bounds per tier on the scale that getRecommended produces, inclusive and
        /// matching recommendedTierFromPercent; a percent of 25 is tier 3 in both.
        /// </summary>
        public static Tuple<int, int> recommendedRange(int tier)
        {
            switch (tier)
            {
                case 1:
                    return Tuple.Create(0, 9);
                case 2:
                    return Tuple.Create(10, 19);
                case 3:
                    return Tuple.Create(20, 29);
                case 4:
                    return Tuple.Create(30, 39);
                case 5:
                    return Tuple.Create(40, 50);
                default:
                    throw new CoreException("unhandled tier"); // shouldn't be neccesary
            }
        }

        /// <summary>
        /// Each pair lists the higher bound first because trust tiers run the other way: tier 1 is
        /// the highest trust (15 to 25) and tier 5 the lowest (-25 to -16), as in
        /// trustedTierFromPercent.
        /// </summary>
        public static Tuple<int, int> trustRange(int tier)
        {
            switch (tier)
            {
                case 1:
                    return Tuple.Create(25, 15);
                case 2:
                    return Tuple.Create(14, 5);
                case 3:
                    return Tuple.Create(4, -5);
                case 4:
                    return Tuple.Create(-6, -15);
                case 5:
                    return Tuple.Create(-16, -25);
                default:
                    throw new CoreException("unhandled tier"); // shouldn't be neccesary
            }
        }

        /// <summary>
        /// Builds a pink card whose estimate scales a price by v percent; v is written into the id
        /// so createAppraisedFromId can rebuild the same card.
        /// </summary>
        public static DomainTypes.Card createAppraisedFromValue(int v)
        {
            return new DomainTypes.Card(
                    cardColor: CardColor.Pink,
                    tier: 0,
                    id: "pink_appraised_" + v.ToString(),
                    category: "appraised",
                    estimateFunc: FSharpFunc<double, double>.FromConverter((double n) =>
                    {
                        // For v = -10 a price of 200 becomes 200 * 0.9 = 180; for v = 0 the price
                        // is unchanged, so isNagative and isPositive both return false.
                        return n * ((100.0 + v) / 100.0);
                    })
                );
        }

        /// <summary>
        /// Same estimate as the appraised card; only the id prefix and category differ, and
        /// isRecommended finds these cards by that prefix.
        /// </summary>
        public static DomainTypes.Card createRecommendedFromValue(int v)
        {
            return new DomainTypes.Card(
                    cardColor: CardColor.Pink,
                    tier: 0,
                    id: "pink_recommended_" + v.ToString(),
                    category: "recommended",
                    estimateFunc: FSharpFunc<double, double>.FromConverter((double n) =>
                    {
                        return n * ((100.0 + v) / 100.0);
                    })
                );
        }

        /// <summary>
        /// Same scaling again, tagged trusted; v is a percent, not a tier.
        /// </summary>
        public static DomainTypes.Card createTrustedFromValue(int v)
        {
            return new DomainTypes.Card(
                    cardColor: CardColor.Pink,
                    tier: 0,
                    id: "pink_trusted_" + v.ToString(),
                    category: "trusted",
                    estimateFunc: FSharpFunc<double, double>.FromConverter((double n) =>
                    {
                        return n * ((100.0 + v) / 100.0);
                    })
                );
        }


        public static DomainTypes.Card createAppraisedFromId(string id)
        {
            // Drops the first 15 characters, the length of pink_appraised_; for pink_appraised_-5
            // the rest is -5.
            var go = id.Substring(15);
            // Any underscores left are removed before parsing; text that is still not a number
            // makes double.Parse throw.
            go = go.Replace("_", "");
            // Invariant culture keeps the decimal point fixed whatever the machine's locale, and
            // the cast truncates toward zero, so 12.7 becomes 12.
            var i = double.Parse(go, NumberStyles.Float, CultureInfo.InvariantCulture);
            return createAppraisedFromValue((int)i);
        }

        public static DomainTypes.Card createRecommendedFromId(string id)
        {
            // 17 is the length of pink_recommended_.
            var go = id.Substring(17);
            go = go.Replace("_", "");
            var i = double.Parse(go, NumberStyles.Float, CultureInfo.InvariantCulture);
            return createRecommendedFromValue((int)i);
        }

        public static DomainTypes.Card createTrustedFromId(string id)
        {
            // 13 is the length of pink_trusted_.
            var go = id.Substring(13);
            go = go.Replace("_", "");
            var i = double.Parse(go, NumberStyles.Float, CultureInfo.InvariantCulture);
            return createTrustedFromValue((int)i);
        }


        /// <summary>
        /// Base amount a jewel card adds before the cutting ratio; a name not listed throws
        /// CoreException.
        /// </summary>
        public static double baseJewel(string jewel)
        {
            switch (jewel)
            {
                case "emerald":
                    return 1000.0;
                case "ruby":
                    return 800.0;
                case "grandidierite":
                    return 1200.0;
                case "taaffeite":
                    return 1500.0;
                default: // shouldn't be neccesary
                    throw new CoreException("unhandled tier 2 jewely");
            }
        }

        /// <summary>
        /// Multiplier on the base amount; here emerald names the cut, not the stone, so an
        /// emerald-cut emerald gives 1000 * 1 = 1000.
        /// </summary>
        public static double cuttingRatio(string cutting)
        {
            switch (cutting)
            {
                case "emerald":
                    return 1;
                case "round":
                    return 1.5;
                case "oval":
                    return 1.7;
                case "pear":
                    return 2.0;
                case "heart":
                    return 1.6;
                case "cushion":
                    return 2.1;
                default: // shouldn't be neccesary
                    throw new CoreException("unhandled jewely cutting");
            }
        }

        // "green_jewel_" + jewel + "_" + (string)carat + "_" + cutting
        public static DomainTypes.Card createJewelryCard(string jewel, int carat, string cutting)
        {
            // The amount added is computed once from jewel and cutting, while carat goes only into
            // the id; a pear-cut ruby adds 800 * 2.0 = 1600 to any price.
            var f = baseJewel(jewel) * cuttingRatio(cutting);
            return new DomainTypes.Card(
                    cardColor: CardColor.Green,
                    tier: 2,
                    id: "green_jewel_" + jewel + "_" + carat.ToString(CultureInfo.InvariantCulture) + "_" + cutting,
                    category: "jewel",
                    estimateFunc: FSharpFunc<double, double>.FromConverter((double n) =>
                    {
                        return n + f;
                    })
                );
        }

        public static DomainTypes.Card createJewelryCardFromID(string id)
        {
            // For green_jewel_ruby_3_pear the parts are green, jewel, ruby, 3, pear; each field is
            // found by its index, so names must not contain underscores.
            var splits = id.Split('_');
            string jewel = splits[2];
            // Throws if the carat part is not an integer.
            int carat = LanguagePrimitives.ParseInt32(splits[3]);
            string cutting = splits[4];
            return createJewelryCard(jewel, carat, cutting);
        }

        /// <summary>
        /// Blue card ids held in Flags; each read returns the same list.
        /// </summary>
        public static FSharpList<string> badFigures
        {
            get { return Flags.badFigures; }
        }

        public static FSharpList<string> brandAPlusPlus
        {
            get { return Flags.brandAPlusPlus; }
        }

        /// <summary>
        /// Maps the raw appraised score onto the percent scale of appraisedTierFromPercent with one
        /// straight line per band: negatives at 15 raw points per 10 percent, 0-44 onto 0-9, 45-134
        /// onto 10-19, 135-254 onto 20-29, and 255 up from 30. Integer division truncates toward
        /// zero, so a raw 100 gives 55 * 10 / 90 = 6, plus 10 = 16, tier 3.
        /// </summary>
        public static int getAppraised(DomainTypes.Pawnshop p)
        {
            var a = getAppraisedRaw(p);
            if (a < 0)
            {
                // -30 gives -300 / 15 = -20, but -1 gives -10 / 15 = 0, so a raw -1 lands in tier
                // 2 while -2 gives -1 and tier 1.
                return a * 10 / 15;
            }
            else if (a < 45)
            {
                return a * 10 / 45;
            }
            else if (a < 135)
            {
                return (a - 45) * 10 / 90 + 10;
            }
            else if (a < 255)
            {
                return (a - 135) * 10 / 120 + 20;
            }
            else
            {
                // No cap here: 375 gives 120 * 10 / 120 + 30 = 40, and every result of 30 or more
                // is tier 5.
                return (a - 255) * 10 / 120 + 30;
            }
        }

        /// <summary>
        /// Maps the raw trust score to a percent, squeezing harder toward the ends: 6 raw points
        /// per percent beyond 40 either way, 3 between 10 and 40, 2 near zero. Bands join up, so
        /// -40 gives -30 / 3 - 5 = -15 and 40 gives 0 / 6 + 15 = 15.
        /// </summary>
        public static int getTrusted(DomainTypes.Pawnshop p)
        {
            var a = getTrustedRaw(p);
            if (a < -40)
            {
                // -46 gives -6 / 6 - 15 = -16, tier 5; -45 gives -5 / 6 = 0, so -15 and tier 4.
                return (a + 40) / 6 - 15;
            }
            else if (a < -10)
            {
                return (a + 10) / 3 - 5;
            }
            else if (a < 10)
            {
                // Covers -5 to 4; -3 gives -1 because -3 / 2 truncates toward zero.
                return a / 2;
            }
            else if (a < 40)
            {
                return (a - 10) / 3 + 5;
            }
            else
            {
                return (a - 40) / 6 + 15;
            }
        }

        /// <summary>
        /// Writes i's ToString text under the key getAppraisedRaw reads as an int, so i should
        /// format as an integer; the result is the Pawnshop to carry on with.
        /// </summary>
        public static DomainTypes.Pawnshop saveAppraisedRaw<T>(T i, DomainTypes.Pawnshop p)
        {
            return saveGlobalVar("Reputation.appraised", i.ToString(), p);
        }

        public static DomainTypes.Pawnshop saveRecommendedRaw<T>(T i, DomainTypes.Pawnshop p)
        {
            return saveGlobalVar("Reputation.recommended", i.ToString(), p);
        }


        public static DomainTypes.Pawnshop saveTrustedRaw<T>(T i, DomainTypes.Pawnshop p)
        {
            return saveGlobalVar("Reputation.trusted", i.ToString(), p);
        }

        /// <summary>
        /// A single shared card built in the Flags static constructor.
        /// </summary>
        public static DomainTypes.Card totallyWrecked
        {
            get { return Flags.totallyWrecked; }
        }

        /// <summary>
        /// Probes the estimate at a price of 100: a pink card with v = -10 gives 90, so it counts
        /// as negative; cards of other colours never do.
        /// </summary>
        public static bool isNagative(DomainTypes.Card c)
        {
            return (c.cardColor == CardColor.Pink) && (c.estimateFunc.Invoke(100.0) < 100.0);
        }

        /// <summary>
        /// v = 20 gives 120, more than 100; v = 0 is neither positive nor negative.
        /// </summary>
        public static bool isPositive(DomainTypes.Card c)
        {
            return (c.cardColor == CardColor.Pink) && (c.estimateFunc.Invoke(100.0) > 100.0);
        }

        /// <summary>
        /// Blue and green cards are taken as adding a fixed amount, read as their estimate at price
        /// 0, and the new card adds half of it: a jewel adding 1600 now adds 800. Other cards, pink
        /// included, have their whole output halved, so a +20 pink card on 100 yields 120 / 2 = 60,
        /// not 110.
        /// </summary>
        public static DomainTypes.Card halfEstimate(DomainTypes.Card c)
        {
            switch (c.cardColor)
            {
                // CardColor is an F# union, so the colour is tested through its IsBlue and IsGreen
                // properties.
                case var @case when @case.IsBlue || @case.IsGreen:
                    return new DomainTypes.Card(c.cardColor, c.tier, c.id, c.category, FSharpFunc<double, double>.FromConverter((p) => p + getAddEst(c) / 2.0));
                default:
                    return new DomainTypes.Card(c.cardColor, c.tier, c.id, c.category, FSharpFunc<double, double>.FromConverter((p) => c.estimateFunc.Invoke(p) / 2.0));
            }
        }

        /// <summary>
        /// Mirror of halfEstimate: a jewel adding 1600 now adds 3200, while a +20 pink card on 100
        /// yields 240.
        /// </summary>
        public static DomainTypes.Card doubleEstimate(DomainTypes.Card c)
        {
            switch (c.cardColor)
            {
                case var @case when @case.IsBlue || @case.IsGreen:
                    return new DomainTypes.Card(c.cardColor, c.tier, c.id, c.category, FSharpFunc<double, double>.FromConverter((p) => p + getAddEst(c) * 2.0));
                default:
                    return new DomainTypes.Card(c.cardColor, c.tier, c.id, c.category, FSharpFunc<double, double>.FromConverter((p) => c.estimateFunc.Invoke(p) * 2.0));
            }
        }

        /// <summary>
        /// Raw score to percent to tier: a raw 100 gives percent 16 and tier 3.
        /// </summary>
        public static int appraisedTier(DomainTypes.Pawnshop p)
        {
            var n = getAppraised(p);
            return appraisedTierFromPercent(n);
        }

        /// <summary>
        /// A raw 12 doubles to 24, tier 3.
        /// </summary>
        public static int recommendedTier(DomainTypes.Pawnshop p)
        {
            var n = getRecommended(p);
            return recommendedTierFromPercent(n);
        }

        /// <summary>
        /// A raw 40 gives 15, tier 1, the highest trust.
        /// </summary>
        public static int trustedTier(DomainTypes.Pawnshop p)
        {
            var n = getTrusted(p);
            return trustedTierFromPercent(n);
        }

        /// <summary>
        /// Cut points at 0, 10, 20 and 30, each lower bound inclusive: 9 is tier 2, 10 is tier 3.
        /// </summary>
        public static int appraisedTierFromPercent(int p)
        {
            if (p < 0)
            {
                return 1;
            }
            else if (p < 10)
            {
                return 2;
            }
            else if (p < 20)
            {
                return 3;
            }
            else if (p < 30)
            {
                return 4;
            }
            else
            {
                return 5;
            }
        }

        /// <summary>
        /// Cut points at 10, 20, 30 and 40; anything below 10, negatives included, is tier 1.
        /// </summary>
        public static int recommendedTierFromPercent(int p)
        {
            if (p < 10)
            {
                return 1;
            }
            else if (p < 20)
            {
                return 2;
            }
            else if (p < 30)
            {
                return 3;
            }
            else if (p < 40)
            {
                return 4;
            }
            else
            {
                return 5;
            }
        }

        /// <summary>
        /// Higher trust means a lower tier number; -15 is tier 4 because only values below -15
        /// reach tier 5.
        /// </summary>
        public static int trustedTierFromPercent(int p)
        {
            if (p < -15)
            {
                return 5;
            }
            else if (p < -5)
            {
                return 4;
            }
            else if (p < 5)
            {
                return 3;
            }
            else if (p < 15)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// An estimate step that adds a to the price.
        /// </summary>
        public static double add(double a, double price) => price + a;

        /// <summary>
        /// An estimate step that multiplies the price by k (totallyWrecked uses 0.1).
        /// </summary>
        public static double mult(double k, double price) => price * k;

        /// <summary>
        /// The raw reputation scores that the save*Raw functions store; a score never set is 0.
        /// </summary>
        public static int getAppraisedRaw(DomainTypes.Pawnshop p) => getIntGlobalVar0("Reputation.appraised", p);

        public static int getTrustedRaw(DomainTypes.Pawnshop p) => getIntGlobalVar0("Reputation.trusted", p);

        public static int getRecommendedRaw(DomainTypes.Pawnshop p) => getIntGlobalVar0("Reputation.recommended", p);

        /// <summary>
        /// The raw recommended score (0 to 25, as saveGlobalVar clamps it) on the percent scale of
        /// recommendedTierFromPercent (0 to 50).
        /// </summary>
        public static int getRecommended(DomainTypes.Pawnshop p) => getRecommendedRaw(p) * 2;

        /// <summary>
        /// What a blue or green card adds to a price of 0.
        /// </summary>
        public static double getAddEst(DomainTypes.Card c) => c.estimateFunc.Invoke(0.0);

        /// <summary>
        /// A pink card for the shop's current appraised percent: percent 16 gives a card that
        /// scales prices by 1.16.
        /// </summary>
        public static DomainTypes.Card createAppraised(DomainTypes.Pawnshop p) => createAppraisedFromValue(getAppraised(p));

        /// <summary>
        /// The recommended percent is twice the raw score, so raw 12 yields a card scaling prices
        /// by 1.24.
        /// </summary>
        public static DomainTypes.Card createRecommended(DomainTypes.Pawnshop p) => createRecommendedFromValue(getRecommended(p));

        /// <summary>
        /// The same card with an estimate that leaves the price as it is.
        /// </summary>
        public static DomainTypes.Card ignoreCard(DomainTypes.Card c) =>
            new DomainTypes.Card(c.cardColor, c.tier, c.id, c.category, FSharpFunc<double, double>.FromConverter(price => price));

        /// <summary>
        /// Checks only the id text, anywhere in the string, so it needs no built card.
        /// </summary>
        public static bool isRecommended(string id) => id.Contains("pink_recommended");

        /// <summary>
        /// A card whose estimate at least doubles a price.
        /// </summary>
        public static bool isDoubling(DomainTypes.Card c) => c.estimateFunc.Invoke(100.0) >= 200.0;

        /// <summary>
        /// Case-sensitive substring match on the id.
        /// </summary>
        public static bool isFake(DomainTypes.Card c) => c.id.Contains("fakeBrand");
    }

    /// <summary>
    /// Static field initializers set the two lists before the static constructor body runs, and
    /// that body builds totallyWrecked the first time Flags is used.
    /// </summary>
    static class Flags
    {
        internal static readonly DomainTypes.Card totallyWrecked;

        internal static readonly FSharpList<string> badFigures = ListModule.OfArray(new string[]
        {
    "blue_criminal",
    "blue_businessman",
    "blue_politician",
    "blue_scholar",
    "blue_fakesign"
        });

        internal static readonly FSharpList<string> brandAPlusPlus = ListModule.OfArray(new string[]
        {
    "green_async",
    "green_oz",
    "green_besch",
    "green_realbird"
        });

        static Flags()
        {
            // Blue tier-2 condition card that cuts any price to a tenth: 1000 becomes 100.
            totallyWrecked = new DomainTypes.Card(CardColor.Blue, 2, "blue_totallyWrecked", "condition", estimateFunc: FSharpFunc<double, double>.FromConverter(price => Card.mult(0.1, price)));
        }
    }
}
