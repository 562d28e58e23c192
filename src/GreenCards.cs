using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed {
  public static partial class GreenCards {
    /// <summary>
    /// Each card is exposed as an F# function from double to double, so F# code can call or compose
    /// it directly and C# callers go through Invoke. The getter hands back the stored backing field
    /// on every read and builds nothing new.
    /// </summary>
    public static FSharpFunc<double, double> green_fakeBrandJewel => _green_fakeBrandJewel;

    /// <summary>
    /// The getter returns the backing field as it is. If this property is read while the partial
    /// class is still being set up, before that field has been assigned, the caller gets null.
    /// </summary>
    public static FSharpFunc<double, double> green_fakeBrandMaterial => _green_fakeBrandMaterial;

    public static FSharpFunc<double, double> green_fakeBrandSign => _green_fakeBrandSign;

    public static FSharpFunc<double, double> green_fakeBrandText => _green_fakeBrandText;

    public static FSharpFunc<double, double> green_fakeBrandYear => _green_fakeBrandYear;

    /// <summary>
    /// Card names follow the pattern green_&lt;subject&gt; or
    /// green_&lt;subject&gt;_&lt;qualifier&gt;. The qualifier is part of the name only and adds no
    /// logic in this file.
    /// </summary>
    public static FSharpFunc<double, double> green_arcadexo_heist => _green_arcadexo_heist;

    public static FSharpFunc<double, double> green_besch_cheap => _green_besch_cheap;

    public static FSharpFunc<double, double> green_besch_withOz => _green_besch_withOz;

    public static FSharpFunc<double, double> green_blike_self => _green_blike_self;

    public static FSharpFunc<double, double> green_chirp_withBen => _green_chirp_withBen;

    /// <summary>
    /// The plain fake-brand card sits beside the green_fakeBrand* variants above it. Each of them
    /// is a separate property with its own backing field, and none of them shares a value with
    /// another.
    /// </summary>
    public static FSharpFunc<double, double> green_fakeBrand => _green_fakeBrand;

    public static FSharpFunc<double, double> green_sas_withCC => _green_sas_withCC;

    public static FSharpFunc<double, double> green_swoosh_before => _green_swoosh_before;

    public static FSharpFunc<double, double> green_arcadexo => _green_arcadexo;

    public static FSharpFunc<double, double> green_async => _green_async;

    public static FSharpFunc<double, double> green_ben => _green_ben;

    public static FSharpFunc<double, double> green_besch => _green_besch;

    public static FSharpFunc<double, double> green_blike => _green_blike;

    /// <summary>
    /// This name uses the mixed-case spelling brandA. Callers that look a card up by its exact name
    /// need to match that spelling.
    /// </summary>
    public static FSharpFunc<double, double> green_brandA_sample => _green_brandA_sample;

    public static FSharpFunc<double, double> green_casualcat => _green_casualcat;

    public static FSharpFunc<double, double> green_chirplight => _green_chirplight;

    public static FSharpFunc<double, double> green_dramaticdil => _green_dramaticdil;

    public static FSharpFunc<double, double> green_duckling => _green_duckling;

    public static FSharpFunc<double, double> green_easyenough => _green_easyenough;

    public static FSharpFunc<double, double> green_everbrown => _green_everbrown;

    public static FSharpFunc<double, double> green_fuzz => _green_fuzz;

    public static FSharpFunc<double, double> green_fxxx => _green_fxxx;

    public static FSharpFunc<double, double> green_gretel => _green_gretel;

    public static FSharpFunc<double, double> green_kitchenmu => _green_kitchenmu;

    public static FSharpFunc<double, double> green_melted => _green_melted;

    public static FSharpFunc<double, double> green_oz => _green_oz;

    public static FSharpFunc<double, double> green_queen => _green_queen;

    public static FSharpFunc<double, double> green_realbird => _green_realbird;

    public static FSharpFunc<double, double> green_rivier => _green_rivier;

    public static FSharpFunc<double, double> green_sas => _green_sas;

    public static FSharpFunc<double, double> green_swoosh => _green_swoosh;

    public static FSharpFunc<double, double> green_vertivo => _green_vertivo;

    /// <summary>
    /// The art cards start here and run through green_goodmovement. They keep the same
    /// double-to-double signature as the brand cards, so any card in the catalogue can be applied
    /// to a price in the same way.
    /// </summary>
    public static FSharpFunc<double, double> green_art_deceased => _green_art_deceased;

    public static FSharpFunc<double, double> green_art_artist => _green_art_artist;

    public static FSharpFunc<double, double> green_art_bad => _green_art_bad;

    public static FSharpFunc<double, double> green_art_best => _green_art_best;

    public static FSharpFunc<double, double> green_art_good => _green_art_good;

    public static FSharpFunc<double, double> green_art_worst => _green_art_worst;

    public static FSharpFunc<double, double> green_goodmovement => _green_goodmovement;

    /// <summary>
    /// The material cards start here and run through green_yellowgold. Some of them are tied to one
    /// brand by a prefix, such as green_besch_cowhide, while others, such as green_wood, name no
    /// brand.
    /// </summary>
    public static FSharpFunc<double, double> green_24kGold => _green_24kGold;

    public static FSharpFunc<double, double> green_aluminum => _green_aluminum;

    public static FSharpFunc<double, double> green_async_lab => _green_async_lab;

    public static FSharpFunc<double, double> green_async_logo => _green_async_logo;

    public static FSharpFunc<double, double> green_async_premium => _green_async_premium;

    public static FSharpFunc<double, double> green_basemetal => _green_basemetal;

    public static FSharpFunc<double, double> green_bbsteel => _green_bbsteel;

    public static FSharpFunc<double, double> green_ben_easy => _green_ben_easy;

    public static FSharpFunc<double, double> green_ben_golden => _green_ben_golden;

    public static FSharpFunc<double, double> green_ben_legendary => _green_ben_legendary;

    public static FSharpFunc<double, double> green_besch_bscplatinum => _green_besch_bscplatinum;

    public static FSharpFunc<double, double> green_besch_cowhide => _green_besch_cowhide;

    public static FSharpFunc<double, double> green_canvas => _green_canvas;

    public static FSharpFunc<double, double> green_casualcat_horse => _green_casualcat_horse;

    public static FSharpFunc<double, double> green_casualcat_lab => _green_casualcat_lab;

    public static FSharpFunc<double, double> green_casualcat_leather => _green_casualcat_leather;

    public static FSharpFunc<double, double> green_clay => _green_clay;

    public static FSharpFunc<double, double> green_cotton => _green_cotton;

    public static FSharpFunc<double, double> green_dramaticdil_fake => _green_dramaticdil_fake;

    public static FSharpFunc<double, double> green_dramaticdil_lab => _green_dramaticdil_lab;

    public static FSharpFunc<double, double> green_dramaticdil_pvc => _green_dramaticdil_pvc;

    public static FSharpFunc<double, double> green_easyenough_military => _green_easyenough_military;

    public static FSharpFunc<double, double> green_easyenough_premium => _green_easyenough_premium;

    public static FSharpFunc<double, double> green_easyenough_pvc => _green_easyenough_pvc;

    public static FSharpFunc<double, double> green_everbrown_wikatanus => _green_everbrown_wikatanus;

    public static FSharpFunc<double, double> green_fauxleather => _green_fauxleather;

    public static FSharpFunc<double, double> green_fuzz_carbon => _green_fuzz_carbon;

    public static FSharpFunc<double, double> green_fxxx_eco => _green_fxxx_eco;

    public static FSharpFunc<double, double> green_fxxx_fabric => _green_fxxx_fabric;

    public static FSharpFunc<double, double> green_fxxx_pvc => _green_fxxx_pvc;

    public static FSharpFunc<double, double> green_glass => _green_glass;

    public static FSharpFunc<double, double> green_paper => _green_paper;

    public static FSharpFunc<double, double> green_plastic => _green_plastic;

    /// <summary>
    /// The spelling platinium belongs to the identifier itself. Renaming it changes the public
    /// member name, so every caller that refers to it would also have to change.
    /// </summary>
    public static FSharpFunc<double, double> green_platinium => _green_platinium;

    public static FSharpFunc<double, double> green_pvc => _green_pvc;

    public static FSharpFunc<double, double> green_sassteel => _green_sassteel;

    public static FSharpFunc<double, double> green_silicone => _green_silicone;

    public static FSharpFunc<double, double> green_silver => _green_silver;

    public static FSharpFunc<double, double> green_stainlesssteel => _green_stainlesssteel;

    public static FSharpFunc<double, double> green_stone => _green_stone;

    public static FSharpFunc<double, double> green_surgical => _green_surgical;

    public static FSharpFunc<double, double> green_velvet => _green_velvet;

    public static FSharpFunc<double, double> green_vertivo_vtvsteel => _green_vertivo_vtvsteel;

    public static FSharpFunc<double, double> green_wax => _green_wax;

    public static FSharpFunc<double, double> green_whitegold => _green_whitegold;

    public static FSharpFunc<double, double> green_wood => _green_wood;

    public static FSharpFunc<double, double> green_yellowgold => _green_yellowgold;

    /// <summary>
    /// The gem cards start here and run through the end of the class. The signature is the same as
    /// for the other groups, so the calling code does not need a separate path for gems.
    /// </summary>
    public static FSharpFunc<double, double> green_amethyst => _green_amethyst;

    public static FSharpFunc<double, double> green_cubic => _green_cubic;

    public static FSharpFunc<double, double> green_emerald => _green_emerald;

    public static FSharpFunc<double, double> green_garnet => _green_garnet;

    public static FSharpFunc<double, double> green_grandidierite => _green_grandidierite;

    public static FSharpFunc<double, double> green_pearl => _green_pearl;

    public static FSharpFunc<double, double> green_quartz => _green_quartz;

    public static FSharpFunc<double, double> green_ruby => _green_ruby;

    public static FSharpFunc<double, double> green_taaffeite => _green_taaffeite;

    public static FSharpFunc<double, double> green_topaz => _green_topaz;
  }
}
