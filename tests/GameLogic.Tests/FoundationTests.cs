/*
 * Checks the base building blocks of the game logic. These are card estimate functions, the price
 * estimate folded over a list of cards, item lookups over true cards, and the shop's
 * global-variable store. Values are built directly or from Create. p is reassigned after each
 * variable call because those functions return an updated shop.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using Xunit;
using static GameLogic.Tests.Shop;

namespace GameLogic.Tests
{
    public class FoundationTests
    {
        /// <summary>
        /// A green card of category "brand" whose estimate adds k to the price.
        /// </summary>
        static DomainTypes.Card Brand(string id, double k) =>
            new DomainTypes.Card(DomainTypes.CardColor.Green, 3, id, "brand", FSharpFunc<double, double>.FromConverter(p => p + k));

        [Fact]
        public void CardValuesAddTheirConstantAndEstimateFoldsTheCards()
        {
            // gray_plant adds 65 to the price it is given, and green_emerald gives 1000 when
            // started from 0.
            Assert.Equal(165.0, GrayCards.gray_plant.Invoke(100.0));
            Assert.Equal(1000.0, GreenCards.green_emerald.Invoke(0.0));
            // appraisedRange maps 3 to the range 10 to 19 and rejects 6 with a CoreException.
            Assert.Equal(Tuple.Create(10, 19), Card.appraisedRange(3));
            Assert.Throws<DomainTypes.CoreException>(() => Card.appraisedRange(6));

            // The jewel id is built from the kind, number and cut, and the card adds 1600.
            var ruby = Card.createJewelryCard("ruby", 2, "pear");
            Assert.Equal("green_jewel_ruby_2_pear", ruby.id);
            Assert.Equal(1600.0, ruby.estimateFunc.Invoke(0.0));

            var plant = Gray("gray_plant", 65);
            // The estimate starts from 0, so an empty list gives 0 and plant plus ruby give 65 +
            // 1600 = 1665; adding the +10% card below turns 1665 into 1831.5.
            Assert.Equal(0.0, Infoscreen.estimatePrice(FSharpList<DomainTypes.Card>.Empty));
            Assert.Equal(1665.0, Infoscreen.estimatePrice(L(plant, ruby)));
            // A pink +10% card multiplies what the other cards give; the order is the sorted one.
            Assert.Equal(1831.5, Infoscreen.estimatePrice(L(Card.createAppraisedFromValue(10), plant, ruby)), 6);
            // Two cards of one category count once: the later one overwrites the earlier.
            Assert.Equal(80.0, Infoscreen.estimatePrice(L(Gray("gray_vase", 50), Gray("gray_vase", 80))));
        }

        [Fact]
        public void ItemClassesReadTheTrueCards()
        {
            var fake = Brand("green_fakeBrand", 0);
            var real = Brand("green_async_ring", 300);
            // The ring holds a fake brand, a real brand and a gray card, while the vase has no
            // brand card.
            var item = new DomainTypes.Item("ring1", 1, "ring", L(fake, real, Gray("gray_ring", 40)), FSharpList<DomainTypes.Card>.Empty);
            var plain = new DomainTypes.Item("vase1", 2, "vase", L(Gray("gray_vase", 40)), FSharpList<DomainTypes.Card>.Empty);

            // hasCard compares whole ids, so the prefix gray_rin does not match.
            Assert.True(ItemFunctions.hasCard("gray_ring", item));
            Assert.False(ItemFunctions.hasCard("gray_rin", item));
            Assert.True(ItemFunctions.isFake(item));
            Assert.False(ItemFunctions.isFake(plain));
            // getBrand returns the real brand card rather than green_fakeBrand, and throws
            // KeyNotFoundException when no brand card is present.
            Assert.Equal("green_async_ring", ItemFunctions.getBrand(item).id);
            Assert.Throws<KeyNotFoundException>(() => ItemFunctions.getBrand(plain));
            // hasBrand matches a listed name against the brand card, and an empty name list
            // matches nothing.
            Assert.True(ItemFunctions.hasBrand(L("async"), item));
            Assert.False(ItemFunctions.hasBrand(L("async"), plain));
            Assert.False(ItemFunctions.hasBrand(FSharpList<string>.Empty, item));
        }

        [Fact]
        public void ShopVariablesClampReputationAndCount()
        {
            var p = Create();
            // Reputation keys are clamped, so trusted 150 is stored as 100, appraised -20 as -15
            // and recommended 30 as 25; other keys keep the value they are given.
            p = GeneralUtils.saveGlobalVar("Reputation.trusted", "150", p);
            p = GeneralUtils.saveGlobalVar("Reputation.appraised", "-20", p);
            p = GeneralUtils.saveGlobalVar("Reputation.recommended", "30", p);
            p = GeneralUtils.saveGlobalVar("note", "150", p);
            Assert.Equal("100", p.globalVars["Reputation.trusted"]);
            Assert.Equal("-15", p.globalVars["Reputation.appraised"]);
            Assert.Equal("25", p.globalVars["Reputation.recommended"]);
            Assert.Equal("150", p.globalVars["note"]);
            // A reputation value that is not a number raises FormatException.
            Assert.Throws<FormatException>(() => GeneralUtils.saveGlobalVar("Reputation.trusted", "high", p));

            // visits goes 3, plus one, minus one, ending at 3.
            p = GeneralUtils.contextPlus("visits", 3, p);
            p = GeneralUtils.contextPlusPlus("visits", p);
            p = GeneralUtils.contextMinus("visits", 1, p);
            Assert.Equal(3, GeneralUtils.getIntGlobalVar("visits", p));
            // getIntGlobalVar0 reads a missing key as 0, and decrementing a missing key stores
            // "0".
            Assert.Equal(0, GeneralUtils.getIntGlobalVar0("missing", p));
            Assert.Equal("0", GeneralUtils.contextMinusMinus("stock", p).globalVars["stock"]);
            // The stored "150" is not read as true.
            Assert.False(GeneralUtils.getBoolGlobalVar("note", p));
            // The reputation tiers read the stored raw scores back.
            Assert.Equal(1, Card.trustedTier(p));
            Assert.Equal(5, Card.recommendedTier(p));
            Assert.Equal(1, Card.appraisedTier(p));
        }
    }
}
