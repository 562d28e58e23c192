using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Haggle = VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle;
using Pawnshop = VelmeRix.NoUmbrellasAllowed.DomainTypes.Pawnshop;
using Declaratives = VelmeRix.NoUmbrellasAllowed.DeclarativesList;

namespace VelmeRix.NoUmbrellasAllowed
{
    internal static class DeclarativeLookup
    {
        /// <summary>
        /// Hidden from debugger variable views; the field still holds the full haggle table.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpMap<string, FSharpFunc<Haggle, Haggle>> HaggleDeclaratives;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpMap<string, FSharpFunc<Haggle, FSharpFunc<Pawnshop, Pawnshop>>> PawnshopDeclaratives;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int InitializationState;

        /// <summary>
        /// Both tables are assigned here, so no reader of the class can see either field unset.
        /// </summary>
        static DeclarativeLookup()
        {
            // Immutable F# map built once by the static constructor before first use. Add returns
            // a new map and silently replaces an existing key, so a repeated moment name would
            // keep only its last function. Lookups are by exact, case-sensitive string.
            HaggleDeclaratives = MapModule.Empty<string, FSharpFunc<Haggle, Haggle>>()
                .Add("D01_1_haggle_darcy", new Declaratives.jh())
                .Add("D08_art_hue", new Declaratives.ji())
                .Add("D01_2_stock_hue", new Declaratives.jj())
                .Add("D02_firstassess_condition", new Declaratives.jk())
                .Add("D03_firstassess_material_after", new Declaratives.jl())
                .Add("D04_year_archae_after", new Declaratives.jm())
                .Add("D04_year_national_after", new Declaratives.jn())
                .Add("D05_sign_after", new Declaratives.jp())
                .Add("D06_brand_after", new Declaratives.jq())
                .Add("D06_2_brand_hue", new Declaratives.jr())
                .Add("D07_choi", new Declaratives.js())
                .Add("D08_art_after", new Declaratives.ju())
                .Add("D08_yeongi", new Declaratives.jv())
                .Add("D11_private_after", new Declaratives.jw())
                .Add("driver_after", new Declaratives.jx())
                .Add("D11_privateslot_darcy", new Declaratives.jy())
                .Add("D03_unwillingSon", new Declaratives.jz())
                .Add("D08_unwillingHusband", new Declaratives.ka())
                .Add("D13_unwillingDaughter", new Declaratives.kb())
                .Add("D18_unwillingWife", new Declaratives.kc())
                .Add("D20_preAvarice301", new Declaratives.kd())
                .Add("D21_preAvarice302", new Declaratives.ke())
                .Add("begToBuyAndWait5_1", new Declaratives.kf())
                .Add("begToBuy2", new Declaratives.kg())
                .Add("forVid", new Declaratives.kh())
                .Add("cityChat_angbuilgu", new Declaratives.ki())
                .Add("kanasian1", new Declaratives.kj())
                .Add("kanasian2", new Declaratives.kk())
                .Add("kanasian3", new Declaratives.kl())
                .Add("junar1", new Declaratives.km())
                .Add("junar2", new Declaratives.kn())
                .Add("junar3", new Declaratives.ko());

            // Curried: applying a haggle yields a function from shop state to shop state. Both
            // keys here also appear in HaggleDeclaratives, so one moment can adjust the haggle and
            // the shop; callers must look up each table separately.
            PawnshopDeclaratives = MapModule.Empty<string, FSharpFunc<Haggle, FSharpFunc<Pawnshop, Pawnshop>>>()
                .Add("D20_preAvarice301", new Declaratives.kp())
                .Add("D21_preAvarice302", new Declaratives.kq());
        }
    }
}
