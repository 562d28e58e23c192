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
        internal sealed class jh : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D011HaggleDarcy.customize(h);
        }

        /// <summary>D08_art_hue</summary>
        [Serializable]
        internal sealed class ji : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => D08ArtHue.customize(h);
        }

        /// <summary>D01_2_stock_hue</summary>
        [Serializable]
        internal sealed class jj : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D012StockHue.customize(h);
        }

        /// <summary>D02_firstassess_condition</summary>
        [Serializable]
        internal sealed class jk : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D02FirstassessCondition.customize(h);
        }

        /// <summary>D03_firstassess_material_after</summary>
        [Serializable]
        internal sealed class jl : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D03FirstassessMaterialAfter.customize(h);
        }

        /// <summary>D04_year_archae_after</summary>
        [Serializable]
        internal sealed class jm : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D04YearArchaeAfter.customize(h);
        }

        /// <summary>D04_year_national_after: No file holds this moment: the haggle goes on unchanged.</summary>
        [Serializable]
        internal sealed class jn : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => h;
        }

        /// <summary>D05_sign_after: No file holds this moment: the haggle goes on unchanged.</summary>
        [Serializable]
        internal sealed class jp : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => h;
        }

        /// <summary>D06_brand_after: No file holds this moment: the haggle goes on unchanged.</summary>
        [Serializable]
        internal sealed class jq : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => h;
        }

        /// <summary>D06_2_brand_hue</summary>
        [Serializable]
        internal sealed class jr : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D062BrandHue.customize(h);
        }

        /// <summary>D07_choi: D07Choi has only its price hook: it starts at round 0 and re-arms itself with the next round.</summary>
        [Serializable]
        internal sealed class js : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Haggle.onPlayerSuggestPriceHook(new ChoiPrice(0), h);
        }

        /// <summary>D08_art_after: D08ArtAfter has price, card and decline pieces: the card hook starts with its three counters at 0.</summary>
        [Serializable]
        internal sealed class ju : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Haggle.onPlayerDeclineDeal(new ArtAfterDecline(), Haggle.onPlayerSuggestCardHook(new ArtAfterCard(), Haggle.onPlayerSuggestPriceHook(new ArtAfterPrice(), h)));
        }

        /// <summary>D08_yeongi</summary>
        [Serializable]
        internal sealed class jv : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D08Yeongi.customize(h);
        }

        /// <summary>D11_private_after: D11PrivateAfter has price, card, hide and give-up pieces: the counters start at 0 and the hide flags unset.</summary>
        [Serializable]
        internal sealed class jw : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Haggle.onPlayerDeclineDeal(new PrivateAfterGiveUp(), Haggle.onHide(new PrivateAfterHide(), Haggle.onPlayerSuggestCardHook(new Declaratives.D11PrivateAfter.CardClosureOne(0, 0), Haggle.onPlayerSuggestPriceHook(new Declaratives.D11PrivateAfter.PriceHaggleClosure(0), h))));
        }

        /// <summary>driver_after</summary>
        [Serializable]
        internal sealed class jx : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.DriverAfter.customize(h);
        }

        /// <summary>D11_privateslot_darcy</summary>
        [Serializable]
        internal sealed class jy : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D111PrivateDarcy.customize(h);
        }

        /// <summary>D03_unwillingSon</summary>
        [Serializable]
        internal sealed class jz : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D08_unwillingHusband</summary>
        [Serializable]
        internal sealed class ka : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D13_unwillingDaughter</summary>
        [Serializable]
        internal sealed class kb : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D18_unwillingWife</summary>
        [Serializable]
        internal sealed class kc : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.UnWilling.customize(h);
        }

        /// <summary>D20_preAvarice301</summary>
        [Serializable]
        internal sealed class kd : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.PreAvarice3.customize(h);
        }

        /// <summary>D21_preAvarice302</summary>
        [Serializable]
        internal sealed class ke : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.PreAvarice3.customize(h);
        }

        /// <summary>begToBuyAndWait5_1</summary>
        [Serializable]
        internal sealed class kf : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.BegToBUyAndWait51.customize(h);
        }

        /// <summary>begToBuy2</summary>
        [Serializable]
        internal sealed class kg : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.BegToBuy2.customize(h);
        }

        /// <summary>forVid</summary>
        [Serializable]
        internal sealed class kh : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.HideCustomizer.customize(h);
        }

        /// <summary>cityChat_angbuilgu</summary>
        [Serializable]
        internal sealed class ki : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.CityChatAngbuilgu.customize(h);
        }

        /// <summary>kanasian1</summary>
        [Serializable]
        internal sealed class kj : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.kanasian1(h);
        }

        /// <summary>kanasian2</summary>
        [Serializable]
        internal sealed class kk : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.kanasian2(h);
        }

        /// <summary>kanasian3</summary>
        [Serializable]
        internal sealed class kl : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.kanasian3(h);
        }

        /// <summary>junar1</summary>
        [Serializable]
        internal sealed class km : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.junar12(h);
        }

        /// <summary>junar2</summary>
        [Serializable]
        internal sealed class kn : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.junar12(h);
        }

        /// <summary>junar3</summary>
        [Serializable]
        internal sealed class ko : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.Tumblbugs.junar3(h);
        }

        /// <summary>D20_preAvarice301 on the shop: PreAvarice3.onSuccess.</summary>
        [Serializable]
        internal sealed class kp : OptimizedClosures.FSharpFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, DomainTypes.Pawnshop>
        {
            public override DomainTypes.Pawnshop Invoke(DomainTypes.Haggle h, DomainTypes.Pawnshop p) => Declaratives.PreAvarice3.onSuccess(h, p);
        }

        /// <summary>D21_preAvarice302 on the shop: PreAvarice3.onSuccess.</summary>
        [Serializable]
        internal sealed class kq : OptimizedClosures.FSharpFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, DomainTypes.Pawnshop>
        {
            public override DomainTypes.Pawnshop Invoke(DomainTypes.Haggle h, DomainTypes.Pawnshop p) => Declaratives.PreAvarice3.onSuccess(h, p);
        }

        [Serializable]
        internal sealed class ChoiPrice : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            private readonly int n;
            internal ChoiPrice(int n) { this.n = n; }
            public override FSharpOption<DomainTypes.Haggle> Invoke(double p, DomainTypes.Haggle h) => Declaratives.D07Choi.ph(n, p, h);
        }

        [Serializable]
        internal sealed class ArtAfterPrice : OptimizedClosures.FSharpFunc<double, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public override FSharpOption<DomainTypes.Haggle> Invoke(double p, DomainTypes.Haggle h) => Declaratives.D08ArtAfter.ph(p, h);
        }

        [Serializable]
        internal sealed class ArtAfterCard : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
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
            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card c, DomainTypes.Haggle h) => Declaratives.D11PrivateAfter.ResolveHideOffer(false, false, c, h);
        }

        [Serializable]
        internal sealed class PrivateAfterGiveUp : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Declaratives.D11PrivateAfter.ResolveGiveUp(h);
        }
    }
}
