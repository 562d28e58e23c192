using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using Xunit;
using static GameLogic.Tests.Shop;

namespace GameLogic.Tests
{
    public class DeclarativeTests
    {
        static DomainTypes.Card C(DomainTypes.CardColor col, string id, string cat, double k) =>
            new DomainTypes.Card(col, 1, id, cat, FSharpFunc<double, double>.FromConverter(p => p + k));

        static readonly DomainTypes.Card watch = Gray("gray_watch", 100);
        static readonly DomainTypes.Card vase = Gray("gray_vase", 40);

        /// <summary>
        /// A haggle over a watch the customer values at 100; whatever no moment answers reaches the
        /// pipes' stoppers and the default give-up, which say "default" and "defaultGiveUp".
        /// </summary>
        static DomainTypes.Haggle H(FSharpList<DomainTypes.Card> known = null, FSharpList<DomainTypes.Card> player = null, FSharpList<DomainTypes.Card> trueCards = null)
        {
            var item = new DomainTypes.Item("w1", 1, "watch", trueCards ?? L(watch), FSharpList<DomainTypes.Card>.Empty);
            var customer = new DomainTypes.Character<DomainTypes.Haggle>(known ?? L(watch), DomainTypes.Personality.WishyWashy, FSharpList<DomainTypes.CustomerPresentation>.Empty);
            var cardPipes = new DomainTypes.Tubing<DomainTypes.Card, DomainTypes.Haggle>(FSharpList<Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>>.Empty,
                FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>((c, h) => Haggle.chunk("default", h)));
            var pricePipes = new DomainTypes.Tubing<double, DomainTypes.Haggle>(FSharpList<Tuple<string, FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>>.Empty,
                FuncConvert.FromFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>((p, h) => Haggle.chunk("default", h)));
            return new DomainTypes.Haggle("c1", 0, DomainTypes.HaggleStatus.Haggling, item, customer, null, player ?? L(vase),
                FSharpList<Tuple<int, DomainTypes.HaggleAction>>.Empty, "dlg", null, null, cardPipes, pricePipes,
                FuncConvert.FromFunc<double, DomainTypes.Haggle, DomainTypes.Haggle>((p, h) => h), FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>.FromConverter(h => Haggle.chunk("defaultGiveUp", h)), null, null,
                FSharpList<Tuple<DomainTypes.TickPipe, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>.Empty, null, null, null, null);
        }

        static DomainTypes.Haggle Apply(string moment, DomainTypes.Haggle h) => DeclarativeLookup.HaggleDeclaratives[moment].Invoke(h);
        static DomainTypes.Haggle Price(double p, DomainTypes.Haggle h) => Haggle.playerSuggestPrice(p, h);
        static DomainTypes.Haggle Show(DomainTypes.Card c, DomainTypes.Haggle h) => Haggle.playerSuggestCard(c, h);
        static DomainTypes.Haggle GiveUp(DomainTypes.Haggle h) => h.cex.Invoke(h);
        static DomainTypes.Haggle Accept(double p, DomainTypes.Haggle h) => h.cew.Invoke(p).Invoke(h);

        static string[] Lines(DomainTypes.Haggle h) =>
            h.cen.ceg.OfType<DomainTypes.CustomerPresentation.CustomerLine>().Select(l => l.Item).ToArray();
        static bool GaveUp(DomainTypes.Haggle h) =>
            h.cen.ceg.Any(p => p is DomainTypes.CustomerPresentation.CustomerAction a && a.Item.IsGiveUpDeal);
        static double? AcceptedAt(DomainTypes.Haggle h) =>
            h.cen.ceg.OfType<DomainTypes.CustomerPresentation.CustomerAction>().Select(a => a.Item).OfType<DomainTypes.CustomerAction.AcceptDeal>().Select(a => (double?)a.Item).LastOrDefault();

        // Job 1: apply story moments by name and make the moves their hooks answer.
        [Fact]
        public void Job1_StoryMomentsAppliedByNameAnswerThePlayersMoves()
        {
            var darcy = Price(200, Price(190, Price(150, Apply("D01_1_haggle_darcy", H()))));
            Assert.Equal(new[] { "no", "yes", "e299" }, Lines(darcy));
            Assert.Equal(240.0, darcy.ceo.Value);
            Assert.True(GaveUp(darcy));

            var silver = C(DomainTypes.CardColor.Green, "green_silver", "material", 20);
            var kanasian = Apply("kanasian1", H());
            kanasian = Price(40, Show(vase, Show(silver, kanasian)));
            Assert.Equal(new[] { "green_silver", "wrong", "under50first" }, Lines(kanasian));
            Assert.Contains(kanasian.cen.cee, c => c.cdq == "green_silver");
            kanasian = GiveUp(kanasian);
            Assert.Equal(DomainTypes.HaggleStatus.Fail, kanasian.cel);
            Assert.Equal("refuseWithHaggle", Lines(kanasian).Last());

            var condition = Apply("D02_firstassess_condition", H());
            condition = GiveUp(Show(C(DomainTypes.CardColor.Blue, "blue_novalue", "condition", 0), Price(80, condition)));
            Assert.Equal(new[] { "wait", "novalue", "playerGiveUpWithoutDamage" }, Lines(condition));
            Assert.Equal(DomainTypes.HaggleStatus.Haggling, condition.cel);

            var beg = Apply("begToBuy2", H());
            beg = Show(C(DomainTypes.CardColor.Green, "green_art_deceased", "art", 0), Show(C(DomainTypes.CardColor.Blue, "blue_fakesign", "sign", 0), beg));
            Assert.Equal(new[] { "blue_fakesign", "deny" }, Lines(beg));

            // The two pawnshop moments mark the shop once the player kept cards in a finished haggle.
            var done = Haggle.failHaggle(H());
            var shop = Create();
            Assert.True(GeneralUtils.getBoolGlobalVar("PreAvarice3Hide", DeclarativeLookup.PawnshopDeclaratives["D20_preAvarice301"].Invoke(done).Invoke(shop)));
            Assert.Same(shop, DeclarativeLookup.PawnshopDeclaratives["D21_preAvarice302"].Invoke(H(player: FSharpList<DomainTypes.Card>.Empty)).Invoke(shop));
            // An unknown moment name finds nothing; every one of the 32 names finds its closure.
            Assert.Null(DeclarativeLookup.HaggleDeclaratives.TryFind("D99_nobody"));
            Assert.Equal(32, DeclarativeLookup.HaggleDeclaratives.Count);
            foreach (var kv in DeclarativeLookup.HaggleDeclaratives)
                Assert.NotNull(kv.Value.Invoke(H()));
        }
    }
}
