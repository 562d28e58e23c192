using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class DeclarativeLookup
    {
        /// <summary>
        /// Hidden from debugger variable views; the field still holds the full haggle table.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly FSharpMap<string, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> HaggleDeclaratives;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly FSharpMap<string, FSharpFunc<DomainTypes.Haggle, FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Pawnshop>>> PawnshopDeclaratives;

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
            HaggleDeclaratives = MapModule.Empty<string, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>>()
                .Add("D01_1_haggle_darcy", new DeclarativesList.jh())
                .Add("D08_art_hue", new DeclarativesList.ji())
                .Add("D01_2_stock_hue", new DeclarativesList.jj())
                .Add("D02_firstassess_condition", new DeclarativesList.jk())
                .Add("D03_firstassess_material_after", new DeclarativesList.jl())
                .Add("D04_year_archae_after", new DeclarativesList.jm())
                .Add("D04_year_national_after", new DeclarativesList.jn())
                .Add("D05_sign_after", new DeclarativesList.jp())
                .Add("D06_brand_after", new DeclarativesList.jq())
                .Add("D06_2_brand_hue", new DeclarativesList.jr())
                .Add("D07_choi", new DeclarativesList.js())
                .Add("D08_art_after", new DeclarativesList.ju())
                .Add("D08_yeongi", new DeclarativesList.jv())
                .Add("D11_private_after", new DeclarativesList.jw())
                .Add("driver_after", new DeclarativesList.jx())
                .Add("D11_privateslot_darcy", new DeclarativesList.jy())
                .Add("D03_unwillingSon", new DeclarativesList.jz())
                .Add("D08_unwillingHusband", new DeclarativesList.ka())
                .Add("D13_unwillingDaughter", new DeclarativesList.kb())
                .Add("D18_unwillingWife", new DeclarativesList.kc())
                .Add("D20_preAvarice301", new DeclarativesList.kd())
                .Add("D21_preAvarice302", new DeclarativesList.ke())
                .Add("begToBuyAndWait5_1", new DeclarativesList.kf())
                .Add("begToBuy2", new DeclarativesList.kg())
                .Add("forVid", new DeclarativesList.kh())
                .Add("cityChat_angbuilgu", new DeclarativesList.ki())
                .Add("kanasian1", new DeclarativesList.kj())
                .Add("kanasian2", new DeclarativesList.kk())
                .Add("kanasian3", new DeclarativesList.kl())
                .Add("junar1", new DeclarativesList.km())
                .Add("junar2", new DeclarativesList.kn())
                .Add("junar3", new DeclarativesList.ko());

            // Curried: applying a haggle yields a function from shop state to shop state. Both
            // keys here also appear in HaggleDeclaratives, so one moment can adjust the haggle and
            // the shop; callers must look up each table separately.
            PawnshopDeclaratives = MapModule.Empty<string, FSharpFunc<DomainTypes.Haggle, FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Pawnshop>>>()
                .Add("D20_preAvarice301", new DeclarativesList.kp())
                .Add("D21_preAvarice302", new DeclarativesList.kq());
        }
    }
}
