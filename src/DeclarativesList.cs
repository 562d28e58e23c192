/*
 * Turns each story moment into an F# function object that the lookup tables hold. The haggle-side
 * classes take a Haggle and return it with that moment's handlers installed, and the two shop-side
 * classes take the finished Haggle and the Pawnshop and return a new Pawnshop. Most haggle-side
 * classes forward to a customize in the Declaratives files, three return the haggle as it is, and
 * three build their hooks here from the small closure classes at the end, which carry starting
 * counters and flags into the Declaratives handlers. Several moment names share one handler and so
 * behave alike.
 */
using System;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// The closures DeclarativeLookup maps moment names to: each applies that moment's customize
    /// from the Declaratives files.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class DeclarativesList
    {
        /// <summary>D01_1_haggle_darcy</summary>
        [Serializable]
        internal sealed class D011HaggleDarcyMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// The class holds no fields, so one instance can serve any number of haggles; whatever
            /// changes lives in the Haggle that customize returns.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D011HaggleDarcy.customize(h);
        }

        /// <summary>D08_art_hue</summary>
        [Serializable]
        internal sealed class D08ArtHueMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => D08ArtHue.customize(h);
        }

        /// <summary>D01_2_stock_hue</summary>
        [Serializable]
        internal sealed class D012StockHueMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// Forwards unchanged; which handlers change is decided entirely inside
            /// D012StockHue.customize.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D012StockHue.customize(h);
        }

        /// <summary>D02_firstassess_condition</summary>
        [Serializable]
        internal sealed class D02FirstassessConditionMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D02FirstassessCondition.customize(h);
        }

        /// <summary>D03_firstassess_material_after</summary>
        [Serializable]
        internal sealed class D03FirstassessMaterialAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D03FirstassessMaterialAfter.customize(h);
        }

        /// <summary>D04_year_archae_after</summary>
        [Serializable]
        internal sealed class D04YearArchaeAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D04YearArchaeAfter.customize(h);
        }

        /// <summary>D04_year_national_after: No file holds this moment: the haggle goes on unchanged.</summary>
        [Serializable]
        internal sealed class D04YearNationalAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => h;
        }

        /// <summary>D05_sign_after: No file holds this moment: the haggle goes on unchanged.</summary>
        [Serializable]
        internal sealed class D05SignAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => h;
        }

        /// <summary>D06_brand_after: No file holds this moment: the haggle goes on unchanged.</summary>
        [Serializable]
        internal sealed class D06BrandAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => h;
        }

        /// <summary>D06_2_brand_hue</summary>
        [Serializable]
        internal sealed class D062BrandHueMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// Forwards to D062BrandHue.customize, the customize that installs the DeclineDealHook
            /// wrapper around dh.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D062BrandHue.customize(h);
        }

        /// <summary>D07_choi: D07Choi has only its price hook: it starts at round 0 and re-arms itself with the next round.</summary>
        [Serializable]
        internal sealed class D07ChoiMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// onPlayerSuggestPriceHook installs a fresh ChoiPrice, so every haggle given this
            /// moment starts again from round 0.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Haggle.onPlayerSuggestPriceHook(new ChoiPrice(0), h);
        }

        /// <summary>D08_art_after: D08ArtAfter has price, card and decline pieces: the card hook starts with its three counters at 0.</summary>
        [Serializable]
        internal sealed class D08ArtAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// The hooks are installed innermost first: the price hook, then the card hook, then
            /// the decline hook, each on the haggle the previous one returned.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Haggle.onPlayerDeclineDeal(new ArtAfterDecline(), Haggle.onPlayerSuggestCardHook(new ArtAfterCard(), Haggle.onPlayerSuggestPriceHook(new ArtAfterPrice(), h)));
        }

        /// <summary>D08_yeongi</summary>
        [Serializable]
        internal sealed class D08YeongiMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D08Yeongi.customize(h);
        }

        /// <summary>D11_private_after: D11PrivateAfter has price, card, hide and give-up pieces: the counters start at 0 and the hide flags unset.</summary>
        [Serializable]
        internal sealed class D11PrivateAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// The installation order is price hook, card hook, hide hook, then decline hook. The
            /// card closure starts with both counters at 0 and the price closure with its counter
            /// at 0.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Haggle.onPlayerDeclineDeal(new PrivateAfterGiveUp(), Haggle.onHide(new PrivateAfterHide(), Haggle.onPlayerSuggestCardHook(new Declaratives.D11PrivateAfter.CardClosureOne(0, 0), Haggle.onPlayerSuggestPriceHook(new Declaratives.D11PrivateAfter.PriceHaggleClosure(0), h))));
        }

        /// <summary>driver_after</summary>
        [Serializable]
        internal sealed class DriverAfterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// Forwards to DriverAfter.customize, whose price hooks refuse every price until the
            /// good-movement card is known.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.DriverAfter.customize(h);
        }

        /// <summary>D11_privateslot_darcy</summary>
        [Serializable]
        internal sealed class D11PrivateslotDarcyMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// The slot moment D11_privateslot_darcy forwards to D111PrivateDarcy, a class whose
            /// name differs from the moment's.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D111PrivateDarcy.customize(h);
        }

        /// <summary>D03_unwillingSon</summary>
        [Serializable]
        internal sealed class D03UnwillingSonMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// The son, husband, daughter and wife moments all forward to UnWilling.customize and
            /// run the same handlers. Giving one of them its own behaviour means pointing that
            /// class at a different customize.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D08_unwillingHusband</summary>
        [Serializable]
        internal sealed class D08UnwillingHusbandMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D13_unwillingDaughter</summary>
        [Serializable]
        internal sealed class D13UnwillingDaughterMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D18_unwillingWife</summary>
        [Serializable]
        internal sealed class D18UnwillingWifeMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D20_preAvarice301</summary>
        [Serializable]
        internal sealed class D20PreAvarice301Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// D20_preAvarice301 and D21_preAvarice302 both use PreAvarice3.customize here, and
            /// both use PreAvarice3.onSuccess on the shop side below.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.PreAvarice3.customize(h);
        }

        /// <summary>D21_preAvarice302</summary>
        [Serializable]
        internal sealed class D21PreAvarice302Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.PreAvarice3.customize(h);
        }

        /// <summary>begToBuyAndWait5_1</summary>
        [Serializable]
        internal sealed class BegToBuyAndWait51Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// The target class is spelled BegToBUyAndWait51, and calls must match that spelling.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.BegToBUyAndWait51.customize(h);
        }

        /// <summary>begToBuy2</summary>
        [Serializable]
        internal sealed class BegToBuy2Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.BegToBuy2.customize(h);
        }

        /// <summary>forVid</summary>
        [Serializable]
        internal sealed class ForVidMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// The forVid moment forwards to HideCustomizer.customize.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.HideCustomizer.customize(h);
        }

        /// <summary>cityChat_angbuilgu</summary>
        [Serializable]
        internal sealed class CityChatAngbuilguMoment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.CityChatAngbuilgu.customize(h);
        }

        /// <summary>kanasian1</summary>
        [Serializable]
        internal sealed class Kanasian1Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// kanasian1, kanasian2 and kanasian3 each have their own Tumblbugs function, unlike
            /// the junar moments below.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.kanasian1(h);
        }

        /// <summary>kanasian2</summary>
        [Serializable]
        internal sealed class Kanasian2Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.kanasian2(h);
        }

        /// <summary>kanasian3</summary>
        [Serializable]
        internal sealed class Kanasian3Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.kanasian3(h);
        }

        /// <summary>junar1</summary>
        [Serializable]
        internal sealed class Junar1Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// junar1 and junar2 share Tumblbugs.junar12, while junar3 has its own function.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.junar12(h);
        }

        /// <summary>junar2</summary>
        [Serializable]
        internal sealed class Junar2Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.junar12(h);
        }

        /// <summary>junar3</summary>
        [Serializable]
        internal sealed class Junar3Moment : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.junar3(h);
        }

        /// <summary>D20_preAvarice301 on the shop: PreAvarice3.onSuccess.</summary>
        [Serializable]
        internal sealed class D20PreAvarice301ShopMoment : OptimizedClosures.FSharpFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, DomainTypes.Pawnshop>
        {
            /// <summary>
            /// As a two-argument closure, a direct call with both arguments reaches onSuccess at
            /// once. The call Invoke(h).Invoke(p) reaches it too, through the OptimizedClosures
            /// base's one-argument Invoke.
            /// </summary>
            public override DomainTypes.Pawnshop Invoke(DomainTypes.Haggle h, DomainTypes.Pawnshop p) => Declaratives.PreAvarice3.onSuccess(h, p);
        }

        /// <summary>D21_preAvarice302 on the shop: PreAvarice3.onSuccess.</summary>
        [Serializable]
        internal sealed class D21PreAvarice302ShopMoment : OptimizedClosures.FSharpFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, DomainTypes.Pawnshop>
        {
            public override DomainTypes.Pawnshop Invoke(DomainTypes.Haggle h, DomainTypes.Pawnshop p) => Declaratives.PreAvarice3.onSuccess(h, p);
        }

        /// <summary>
        /// ChoiPrice is the only closure here that carries a value, the round number handed to
        /// D07Choi.ph.
        /// </summary>
        [Serializable]
        internal sealed class ChoiPrice : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// n is fixed at construction, so a later round needs a new ChoiPrice instance rather
            /// than a change to this one.
            /// </summary>
            private readonly int n;
            internal ChoiPrice(int n) { this.n = n; }
            /// <summary>
            /// The round, the suggested price and the haggle go to ph unchanged, and its option
            /// result is returned as is; None defers to the next handling.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(double p, DomainTypes.Haggle h) => Declaratives.D07Choi.ph(n, p, h);
        }

        [Serializable]
        internal sealed class ArtAfterPrice : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// Holds no state; each suggested price goes straight to D08ArtAfter.ph.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(double p, DomainTypes.Haggle h) => Declaratives.D08ArtAfter.ph(p, h);
        }

        [Serializable]
        internal sealed class ArtAfterCard : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// The class holds no fields, so every call passes the same three zeros to ch, whatever
            /// cards came before.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card c, DomainTypes.Haggle h) => Declaratives.D08ArtAfter.ch(0, 0, 0, c, h);
        }

        [Serializable]
        internal sealed class ArtAfterDecline : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D08ArtAfter.dh(h);
        }

        [Serializable]
        internal sealed class PrivateAfterHide : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            /// <summary>
            /// Both hide flags are passed as false on every call, because the class keeps nothing
            /// between calls.
            /// </summary>
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card c, DomainTypes.Haggle h) => Declaratives.D11PrivateAfter.ResolveHideOffer(false, false, c, h);
        }

        [Serializable]
        internal sealed class PrivateAfterGiveUp : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// A player's decline goes straight to ResolveGiveUp, and its returned haggle replaces
            /// the old one.
            /// </summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D11PrivateAfter.ResolveGiveUp(h);
        }
    }
}
