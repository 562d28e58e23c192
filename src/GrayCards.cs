namespace VelmeRix.NoUmbrellasAllowed
{
    using Microsoft.FSharp.Core;

    /// <summary>
    /// Static module of card lookups. CompilationMapping with the Module flag makes F# code see
    /// this class as a module, so F# callers write GrayCards.gray_cup rather than treating it as an
    /// ordinary class. Removing or changing the attribute changes how F# resolves these names.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class GrayCards
    {
        /// <summary>
        /// Each card is exposed as a property of type FSharpFunc&lt;double, double&gt;, not as a C#
        /// method. This lets F# call it directly as a function, for example GrayCards.gray_plant
        /// 100.0, and pass it around like any other F# function value. From C#, callers must use
        /// Invoke, for example GrayCards.gray_plant.Invoke(100.0).
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_plant => StartupCode.NoUmbrellasAllowed.GrayCards.Card01;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_clothes => StartupCode.NoUmbrellasAllowed.GrayCards.Card02;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bag_tutorial => StartupCode.NoUmbrellasAllowed.GrayCards.Card03;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_certificate => StartupCode.NoUmbrellasAllowed.GrayCards.Card04;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_prize => StartupCode.NoUmbrellasAllowed.GrayCards.Card05;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_plate => StartupCode.NoUmbrellasAllowed.GrayCards.Card06;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_chip => StartupCode.NoUmbrellasAllowed.GrayCards.Card07;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_machine => StartupCode.NoUmbrellasAllowed.GrayCards.Card08;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bag => StartupCode.NoUmbrellasAllowed.GrayCards.Card09;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_gloves => StartupCode.NoUmbrellasAllowed.GrayCards.Card10;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_diary => StartupCode.NoUmbrellasAllowed.GrayCards.Card11;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cup => StartupCode.NoUmbrellasAllowed.GrayCards.Card12;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cat => StartupCode.NoUmbrellasAllowed.GrayCards.Card13;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cap => StartupCode.NoUmbrellasAllowed.GrayCards.Card14;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_canned => StartupCode.NoUmbrellasAllowed.GrayCards.Card15;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bracelet => StartupCode.NoUmbrellasAllowed.GrayCards.Card16;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_badge => StartupCode.NoUmbrellasAllowed.GrayCards.Card17;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_baby => StartupCode.NoUmbrellasAllowed.GrayCards.Card18;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_ankle => StartupCode.NoUmbrellasAllowed.GrayCards.Card19;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_newspaper => StartupCode.NoUmbrellasAllowed.GrayCards.Card20;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_doll => StartupCode.NoUmbrellasAllowed.GrayCards.Card21;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_moon => StartupCode.NoUmbrellasAllowed.GrayCards.Card22;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_shoulderbag => StartupCode.NoUmbrellasAllowed.GrayCards.Card23;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_watch => StartupCode.NoUmbrellasAllowed.GrayCards.Card24;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_smartphone => StartupCode.NoUmbrellasAllowed.GrayCards.Card25;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_console => StartupCode.NoUmbrellasAllowed.GrayCards.Card26;

        /// <summary>
        /// Names that start with a digit after the underscore, like gray_3dArt and gray_2dArt, are
        /// still valid identifiers here because the leading character is a letter. The casing of
        /// the names varies from card to card, and callers must match each name exactly as written.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_3dArt => StartupCode.NoUmbrellasAllowed.GrayCards.Card27;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_score => StartupCode.NoUmbrellasAllowed.GrayCards.Card28;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_powder => StartupCode.NoUmbrellasAllowed.GrayCards.Card29;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_game => StartupCode.NoUmbrellasAllowed.GrayCards.Card30;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_paperbag => StartupCode.NoUmbrellasAllowed.GrayCards.Card31;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_post => StartupCode.NoUmbrellasAllowed.GrayCards.Card32;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_top => StartupCode.NoUmbrellasAllowed.GrayCards.Card33;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_ring => StartupCode.NoUmbrellasAllowed.GrayCards.Card34;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_earrings => StartupCode.NoUmbrellasAllowed.GrayCards.Card35;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_socks => StartupCode.NoUmbrellasAllowed.GrayCards.Card36;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_shoes => StartupCode.NoUmbrellasAllowed.GrayCards.Card37;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_satchel => StartupCode.NoUmbrellasAllowed.GrayCards.Card38;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cutlery => StartupCode.NoUmbrellasAllowed.GrayCards.Card39;

        /// <summary>
        /// This name is used exactly as written. Renaming any property breaks every F# and C#
        /// caller that refers to the card by this name, because no lookup layer sits between the
        /// name and the function.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_angbuilgu => StartupCode.NoUmbrellasAllowed.GrayCards.Card40;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_modelphone => StartupCode.NoUmbrellasAllowed.GrayCards.Card41;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_wallet => StartupCode.NoUmbrellasAllowed.GrayCards.Card42;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_totebag => StartupCode.NoUmbrellasAllowed.GrayCards.Card43;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_necklace => StartupCode.NoUmbrellasAllowed.GrayCards.Card44;

        /// <summary>
        /// Properties are independent of one another. Their order in this class affects only
        /// reflection enumeration order, not how a card behaves. Code that lists the cards by
        /// reflecting over these properties should not rely on that order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_umbrella => StartupCode.NoUmbrellasAllowed.GrayCards.Card45;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_mealbox => StartupCode.NoUmbrellasAllowed.GrayCards.Card46;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_clutch => StartupCode.NoUmbrellasAllowed.GrayCards.Card47;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_backpack => StartupCode.NoUmbrellasAllowed.GrayCards.Card48;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_briefcase => StartupCode.NoUmbrellasAllowed.GrayCards.Card49;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_book => StartupCode.NoUmbrellasAllowed.GrayCards.Card50;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_tennis => StartupCode.NoUmbrellasAllowed.GrayCards.Card51;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_chalk => StartupCode.NoUmbrellasAllowed.GrayCards.Card52;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_lobster => StartupCode.NoUmbrellasAllowed.GrayCards.Card53;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_tie => StartupCode.NoUmbrellasAllowed.GrayCards.Card54;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cookingtool => StartupCode.NoUmbrellasAllowed.GrayCards.Card55;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_deco => StartupCode.NoUmbrellasAllowed.GrayCards.Card56;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_sheet => StartupCode.NoUmbrellasAllowed.GrayCards.Card57;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_perfume => StartupCode.NoUmbrellasAllowed.GrayCards.Card58;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_idcard => StartupCode.NoUmbrellasAllowed.GrayCards.Card59;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_hoverboard => StartupCode.NoUmbrellasAllowed.GrayCards.Card60;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_lolli => StartupCode.NoUmbrellasAllowed.GrayCards.Card61;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_pencilcase => StartupCode.NoUmbrellasAllowed.GrayCards.Card62;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cheese => StartupCode.NoUmbrellasAllowed.GrayCards.Card63;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_instrument => StartupCode.NoUmbrellasAllowed.GrayCards.Card64;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_goggle => StartupCode.NoUmbrellasAllowed.GrayCards.Card65;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_dice => StartupCode.NoUmbrellasAllowed.GrayCards.Card66;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_candle => StartupCode.NoUmbrellasAllowed.GrayCards.Card67;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_poster => StartupCode.NoUmbrellasAllowed.GrayCards.Card68;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_pearl => StartupCode.NoUmbrellasAllowed.GrayCards.Card69;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_ai => StartupCode.NoUmbrellasAllowed.GrayCards.Card70;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_2dArt => StartupCode.NoUmbrellasAllowed.GrayCards.Card71;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_gizmo => StartupCode.NoUmbrellasAllowed.GrayCards.Card72;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_calendar => StartupCode.NoUmbrellasAllowed.GrayCards.Card73;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_towel => StartupCode.NoUmbrellasAllowed.GrayCards.Card74;

        /// <summary>
        /// The input and output are both double, so NaN and infinities pass through to whatever the
        /// backing function does with them. Any rounding of a price to whole units must happen in
        /// the caller or in the backing function, not here.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_toy => StartupCode.NoUmbrellasAllowed.GrayCards.Card75;

        [System.Serializable] internal sealed class arw : GreenCards.AddConst { public arw(double k) : base(k) {} }
        [System.Serializable] internal sealed class arx : GreenCards.AddConst { public arx(double k) : base(k) {} }
        [System.Serializable] internal sealed class ary : GreenCards.AddConst { public ary(double k) : base(k) {} }
        [System.Serializable] internal sealed class arz : GreenCards.AddConst { public arz(double k) : base(k) {} }
        [System.Serializable] internal sealed class asa : GreenCards.AddConst { public asa(double k) : base(k) {} }
        [System.Serializable] internal sealed class asb : GreenCards.AddConst { public asb(double k) : base(k) {} }
        [System.Serializable] internal sealed class asc : GreenCards.AddConst { public asc(double k) : base(k) {} }
        [System.Serializable] internal sealed class asd : GreenCards.AddConst { public asd(double k) : base(k) {} }
        [System.Serializable] internal sealed class ase : GreenCards.AddConst { public ase(double k) : base(k) {} }
        [System.Serializable] internal sealed class asf : GreenCards.AddConst { public asf(double k) : base(k) {} }
        [System.Serializable] internal sealed class asg : GreenCards.AddConst { public asg(double k) : base(k) {} }
        [System.Serializable] internal sealed class ash : GreenCards.AddConst { public ash(double k) : base(k) {} }
        [System.Serializable] internal sealed class asi : GreenCards.AddConst { public asi(double k) : base(k) {} }
        [System.Serializable] internal sealed class asj : GreenCards.AddConst { public asj(double k) : base(k) {} }
        [System.Serializable] internal sealed class ask : GreenCards.AddConst { public ask(double k) : base(k) {} }
        [System.Serializable] internal sealed class asl : GreenCards.AddConst { public asl(double k) : base(k) {} }
        [System.Serializable] internal sealed class asm : GreenCards.AddConst { public asm(double k) : base(k) {} }
        [System.Serializable] internal sealed class asn : GreenCards.AddConst { public asn(double k) : base(k) {} }
        [System.Serializable] internal sealed class aso : GreenCards.AddConst { public aso(double k) : base(k) {} }
        [System.Serializable] internal sealed class asp : GreenCards.AddConst { public asp(double k) : base(k) {} }
        [System.Serializable] internal sealed class asq : GreenCards.AddConst { public asq(double k) : base(k) {} }
        [System.Serializable] internal sealed class asr : GreenCards.AddConst { public asr(double k) : base(k) {} }
        [System.Serializable] internal sealed class ass : GreenCards.AddConst { public ass(double k) : base(k) {} }
        [System.Serializable] internal sealed class ast : GreenCards.AddConst { public ast(double k) : base(k) {} }
        [System.Serializable] internal sealed class asu : GreenCards.AddConst { public asu(double k) : base(k) {} }
        [System.Serializable] internal sealed class asv : GreenCards.AddConst { public asv(double k) : base(k) {} }
        [System.Serializable] internal sealed class asw : GreenCards.AddConst { public asw(double k) : base(k) {} }
        [System.Serializable] internal sealed class asx : GreenCards.AddConst { public asx(double k) : base(k) {} }
        [System.Serializable] internal sealed class asy : GreenCards.AddConst { public asy(double k) : base(k) {} }
        [System.Serializable] internal sealed class asz : GreenCards.AddConst { public asz(double k) : base(k) {} }
        [System.Serializable] internal sealed class ata : GreenCards.AddConst { public ata(double k) : base(k) {} }
        [System.Serializable] internal sealed class atb : GreenCards.AddConst { public atb(double k) : base(k) {} }
        [System.Serializable] internal sealed class atc : GreenCards.AddConst { public atc(double k) : base(k) {} }
        [System.Serializable] internal sealed class atd : GreenCards.AddConst { public atd(double k) : base(k) {} }
        [System.Serializable] internal sealed class ate : GreenCards.AddConst { public ate(double k) : base(k) {} }
        [System.Serializable] internal sealed class atf : GreenCards.AddConst { public atf(double k) : base(k) {} }
        [System.Serializable] internal sealed class atg : GreenCards.AddConst { public atg(double k) : base(k) {} }
        [System.Serializable] internal sealed class ath : GreenCards.AddConst { public ath(double k) : base(k) {} }
        [System.Serializable] internal sealed class ati : GreenCards.AddConst { public ati(double k) : base(k) {} }
        [System.Serializable] internal sealed class atj : GreenCards.AddConst { public atj(double k) : base(k) {} }
        [System.Serializable] internal sealed class atk : GreenCards.AddConst { public atk(double k) : base(k) {} }
        [System.Serializable] internal sealed class atl : GreenCards.AddConst { public atl(double k) : base(k) {} }
        [System.Serializable] internal sealed class atm : GreenCards.AddConst { public atm(double k) : base(k) {} }
        [System.Serializable] internal sealed class atn : GreenCards.AddConst { public atn(double k) : base(k) {} }
        [System.Serializable] internal sealed class ato : GreenCards.AddConst { public ato(double k) : base(k) {} }
        [System.Serializable] internal sealed class atp : GreenCards.AddConst { public atp(double k) : base(k) {} }
        [System.Serializable] internal sealed class atq : GreenCards.AddConst { public atq(double k) : base(k) {} }
        [System.Serializable] internal sealed class atr : GreenCards.AddConst { public atr(double k) : base(k) {} }
        [System.Serializable] internal sealed class ats : GreenCards.AddConst { public ats(double k) : base(k) {} }
        [System.Serializable] internal sealed class att : GreenCards.AddConst { public att(double k) : base(k) {} }
        [System.Serializable] internal sealed class atu : GreenCards.AddConst { public atu(double k) : base(k) {} }
        [System.Serializable] internal sealed class atv : GreenCards.AddConst { public atv(double k) : base(k) {} }
        [System.Serializable] internal sealed class atw : GreenCards.AddConst { public atw(double k) : base(k) {} }
        [System.Serializable] internal sealed class atx : GreenCards.AddConst { public atx(double k) : base(k) {} }
        [System.Serializable] internal sealed class aty : GreenCards.AddConst { public aty(double k) : base(k) {} }
        [System.Serializable] internal sealed class atz : GreenCards.AddConst { public atz(double k) : base(k) {} }
        [System.Serializable] internal sealed class aua : GreenCards.AddConst { public aua(double k) : base(k) {} }
        [System.Serializable] internal sealed class aub : GreenCards.AddConst { public aub(double k) : base(k) {} }
        [System.Serializable] internal sealed class auc : GreenCards.AddConst { public auc(double k) : base(k) {} }
        [System.Serializable] internal sealed class aud : GreenCards.AddConst { public aud(double k) : base(k) {} }
        [System.Serializable] internal sealed class aue : GreenCards.AddConst { public aue(double k) : base(k) {} }
        [System.Serializable] internal sealed class auf : GreenCards.AddConst { public auf(double k) : base(k) {} }
        [System.Serializable] internal sealed class aug : GreenCards.AddConst { public aug(double k) : base(k) {} }
        [System.Serializable] internal sealed class auh : GreenCards.AddConst { public auh(double k) : base(k) {} }
        [System.Serializable] internal sealed class aui : GreenCards.AddConst { public aui(double k) : base(k) {} }
        [System.Serializable] internal sealed class auj : GreenCards.AddConst { public auj(double k) : base(k) {} }
        [System.Serializable] internal sealed class auk : GreenCards.AddConst { public auk(double k) : base(k) {} }
        [System.Serializable] internal sealed class aul : GreenCards.AddConst { public aul(double k) : base(k) {} }
        [System.Serializable] internal sealed class aum : GreenCards.AddConst { public aum(double k) : base(k) {} }
        [System.Serializable] internal sealed class aun : GreenCards.AddConst { public aun(double k) : base(k) {} }
        [System.Serializable] internal sealed class auo : GreenCards.AddConst { public auo(double k) : base(k) {} }
        [System.Serializable] internal sealed class aup : GreenCards.AddConst { public aup(double k) : base(k) {} }
        [System.Serializable] internal sealed class auq : GreenCards.AddConst { public auq(double k) : base(k) {} }
        [System.Serializable] internal sealed class aur : GreenCards.AddConst { public aur(double k) : base(k) {} }
        [System.Serializable] internal sealed class aus : GreenCards.AddConst { public aus(double k) : base(k) {} }
    }
}
