/*
 * Exposes 101 read-only static properties, each typed as an F# function from double to double and
 * each returning a different numbered member, Card1 through Card101, in declaration order. Because
 * the class is static, callers reach every function by property name without creating an instance.
 * The getters do no computation and store no state; each read only forwards the value of its
 * numbered member.
 */
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed {
  public static partial class GreenCards {
    /// <summary>
    /// There is no setter, so callers cannot replace the function through this property. F# code
    /// sees it as an ordinary float -&gt; float function, and C# code calls it as
    /// green_fakeBrandJewel.Invoke(x).
    /// </summary>
    public static FSharpFunc<double, double> green_fakeBrandJewel => Card1;

    public static FSharpFunc<double, double> green_fakeBrandMaterial => Card2;

    public static FSharpFunc<double, double> green_fakeBrandSign => Card3;

    public static FSharpFunc<double, double> green_fakeBrandText => Card4;

    /// <summary>
    /// The getter is expression-bodied, so Card5 is evaluated again on every read. Whether repeated
    /// reads return the same function object depends on how Card5 itself is defined, not on this
    /// property.
    /// </summary>
    public static FSharpFunc<double, double> green_fakeBrandYear => Card5;

    public static FSharpFunc<double, double> green_arcadexo_heist => Card6;

    public static FSharpFunc<double, double> green_besch_cheap => Card7;

    public static FSharpFunc<double, double> green_besch_withOz => Card8;

    public static FSharpFunc<double, double> green_blike_self => Card9;

    public static FSharpFunc<double, double> green_chirp_withBen => Card10;

    public static FSharpFunc<double, double> green_fakeBrand => Card11;

    public static FSharpFunc<double, double> green_sas_withCC => Card12;

    public static FSharpFunc<double, double> green_swoosh_before => Card13;

    public static FSharpFunc<double, double> green_arcadexo => Card14;

    public static FSharpFunc<double, double> green_async => Card15;

    public static FSharpFunc<double, double> green_ben => Card16;

    public static FSharpFunc<double, double> green_besch => Card17;

    public static FSharpFunc<double, double> green_blike => Card18;

    /// <summary>
    /// The property names follow no numeric or alphabetical order of their own. The only fixed link
    /// is the explicit pairing on each line, so green_brandA_sample always resolves to Card19
    /// whatever its position in the list.
    /// </summary>
    public static FSharpFunc<double, double> green_brandA_sample => Card19;

    public static FSharpFunc<double, double> green_casualcat => Card20;

    public static FSharpFunc<double, double> green_chirplight => Card21;

    public static FSharpFunc<double, double> green_dramaticdil => Card22;

    public static FSharpFunc<double, double> green_duckling => Card23;

    public static FSharpFunc<double, double> green_easyenough => Card24;

    public static FSharpFunc<double, double> green_everbrown => Card25;

    public static FSharpFunc<double, double> green_fuzz => Card26;

    public static FSharpFunc<double, double> green_fxxx => Card27;

    public static FSharpFunc<double, double> green_gretel => Card28;

    public static FSharpFunc<double, double> green_kitchenmu => Card29;

    public static FSharpFunc<double, double> green_melted => Card30;

    public static FSharpFunc<double, double> green_oz => Card31;

    public static FSharpFunc<double, double> green_queen => Card32;

    public static FSharpFunc<double, double> green_realbird => Card33;

    public static FSharpFunc<double, double> green_rivier => Card34;

    public static FSharpFunc<double, double> green_sas => Card35;

    public static FSharpFunc<double, double> green_swoosh => Card36;

    public static FSharpFunc<double, double> green_vertivo => Card37;

    public static FSharpFunc<double, double> green_art_deceased => Card38;

    public static FSharpFunc<double, double> green_art_artist => Card39;

    public static FSharpFunc<double, double> green_art_bad => Card40;

    public static FSharpFunc<double, double> green_art_best => Card41;

    public static FSharpFunc<double, double> green_art_good => Card42;

    public static FSharpFunc<double, double> green_art_worst => Card43;

    public static FSharpFunc<double, double> green_goodmovement => Card44;

    public static FSharpFunc<double, double> green_24kGold => Card45;

    public static FSharpFunc<double, double> green_aluminum => Card46;

    public static FSharpFunc<double, double> green_async_lab => Card47;

    public static FSharpFunc<double, double> green_async_logo => Card48;

    public static FSharpFunc<double, double> green_async_premium => Card49;

    /// <summary>
    /// For example, green_basemetal.Invoke(2.0) passes 2.0 to the function held by Card50 and
    /// returns the double that function produces. This property adds no clamping, rounding or
    /// validation of its own, so NaN or infinite inputs reach Card50 unchanged.
    /// </summary>
    public static FSharpFunc<double, double> green_basemetal => Card50;

    public static FSharpFunc<double, double> green_bbsteel => Card51;

    public static FSharpFunc<double, double> green_ben_easy => Card52;

    public static FSharpFunc<double, double> green_ben_golden => Card53;

    public static FSharpFunc<double, double> green_ben_legendary => Card54;

    public static FSharpFunc<double, double> green_besch_bscplatinum => Card55;

    public static FSharpFunc<double, double> green_besch_cowhide => Card56;

    public static FSharpFunc<double, double> green_canvas => Card57;

    public static FSharpFunc<double, double> green_casualcat_horse => Card58;

    public static FSharpFunc<double, double> green_casualcat_lab => Card59;

    public static FSharpFunc<double, double> green_casualcat_leather => Card60;

    public static FSharpFunc<double, double> green_clay => Card61;

    public static FSharpFunc<double, double> green_cotton => Card62;

    public static FSharpFunc<double, double> green_dramaticdil_fake => Card63;

    public static FSharpFunc<double, double> green_dramaticdil_lab => Card64;

    public static FSharpFunc<double, double> green_dramaticdil_pvc => Card65;

    public static FSharpFunc<double, double> green_easyenough_military => Card66;

    public static FSharpFunc<double, double> green_easyenough_premium => Card67;

    public static FSharpFunc<double, double> green_easyenough_pvc => Card68;

    public static FSharpFunc<double, double> green_everbrown_wikatanus => Card69;

    public static FSharpFunc<double, double> green_fauxleather => Card70;

    public static FSharpFunc<double, double> green_fuzz_carbon => Card71;

    public static FSharpFunc<double, double> green_fxxx_eco => Card72;

    public static FSharpFunc<double, double> green_fxxx_fabric => Card73;

    public static FSharpFunc<double, double> green_fxxx_pvc => Card74;

    public static FSharpFunc<double, double> green_glass => Card75;

    public static FSharpFunc<double, double> green_paper => Card76;

    public static FSharpFunc<double, double> green_plastic => Card77;

    /// <summary>
    /// The function is reached only through its exact spelling, green_platinium. Callers or
    /// reflection lookups must use that name as written, since no alias is declared here.
    /// </summary>
    public static FSharpFunc<double, double> green_platinium => Card78;

    public static FSharpFunc<double, double> green_pvc => Card79;

    public static FSharpFunc<double, double> green_sassteel => Card80;

    public static FSharpFunc<double, double> green_silicone => Card81;

    public static FSharpFunc<double, double> green_silver => Card82;

    public static FSharpFunc<double, double> green_stainlesssteel => Card83;

    public static FSharpFunc<double, double> green_stone => Card84;

    public static FSharpFunc<double, double> green_surgical => Card85;

    public static FSharpFunc<double, double> green_velvet => Card86;

    public static FSharpFunc<double, double> green_vertivo_vtvsteel => Card87;

    public static FSharpFunc<double, double> green_wax => Card88;

    public static FSharpFunc<double, double> green_whitegold => Card89;

    public static FSharpFunc<double, double> green_wood => Card90;

    public static FSharpFunc<double, double> green_yellowgold => Card91;

    public static FSharpFunc<double, double> green_amethyst => Card92;

    public static FSharpFunc<double, double> green_cubic => Card93;

    public static FSharpFunc<double, double> green_emerald => Card94;

    public static FSharpFunc<double, double> green_garnet => Card95;

    public static FSharpFunc<double, double> green_grandidierite => Card96;

    public static FSharpFunc<double, double> green_pearl => Card97;

    public static FSharpFunc<double, double> green_quartz => Card98;

    public static FSharpFunc<double, double> green_ruby => Card99;

    public static FSharpFunc<double, double> green_taaffeite => Card100;

    /// <summary>
    /// Card101 ends the sequence, which runs one-to-one from Card1. No number is skipped and none
    /// is shared by two properties, so each property's position in this list matches its Card
    /// index.
    /// </summary>
    public static FSharpFunc<double, double> green_topaz => Card101;
  }
}
