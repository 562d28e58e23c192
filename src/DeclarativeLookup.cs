/*
 * Builds, once per process, two immutable F# maps that look up function objects by string key. The
 * first map turns one Haggle value into another; the second takes a Haggle and returns a function
 * that transforms a Pawnshop. Both are filled in the static constructor, which the runtime runs
 * before any field of the class is first read, so readers see complete maps. Two keys occur in
 * both maps.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class DeclarativeLookup
    {
        /// <summary>
        /// The attribute hides the field from debugger variable views; it has no effect on lookups
        /// at runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly FSharpMap<string, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> HaggleDeclaratives;

        /// <summary>
        /// Values are curried: applying one to a Haggle yields an FSharpFunc from Pawnshop to
        /// Pawnshop, so a caller supplies the Haggle first and the Pawnshop second.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly FSharpMap<string, FSharpFunc<DomainTypes.Haggle, FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Pawnshop>>> PawnshopDeclaratives;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int InitializationState;

        static DeclarativeLookup()
        {
            // Each Add returns a new map rather than changing the old one, so only the end of the
            // chain is stored. The map is kept sorted by key, so enumeration follows key order,
            // not this listing order; adding a key that is already present replaces its earlier
            // value.
            HaggleDeclaratives = MapModule.Empty<string, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>>()
                .Add("D01_1_haggle_darcy", new DeclarativesList.D011HaggleDarcyMoment())
                .Add("D08_art_hue", new DeclarativesList.D08ArtHueMoment())
                .Add("D01_2_stock_hue", new DeclarativesList.D012StockHueMoment())
                .Add("D02_firstassess_condition", new DeclarativesList.D02FirstassessConditionMoment())
                .Add("D03_firstassess_material_after", new DeclarativesList.D03FirstassessMaterialAfterMoment())
                .Add("D04_year_archae_after", new DeclarativesList.D04YearArchaeAfterMoment())
                .Add("D04_year_national_after", new DeclarativesList.D04YearNationalAfterMoment())
                .Add("D05_sign_after", new DeclarativesList.D05SignAfterMoment())
                .Add("D06_brand_after", new DeclarativesList.D06BrandAfterMoment())
                .Add("D06_2_brand_hue", new DeclarativesList.D062BrandHueMoment())
                .Add("D07_choi", new DeclarativesList.D07ChoiMoment())
                .Add("D08_art_after", new DeclarativesList.D08ArtAfterMoment())
                .Add("D08_yeongi", new DeclarativesList.D08YeongiMoment())
                .Add("D11_private_after", new DeclarativesList.D11PrivateAfterMoment())
                .Add("driver_after", new DeclarativesList.DriverAfterMoment())
                .Add("D11_privateslot_darcy", new DeclarativesList.D11PrivateslotDarcyMoment())
                .Add("D03_unwillingSon", new DeclarativesList.D03UnwillingSonMoment())
                .Add("D08_unwillingHusband", new DeclarativesList.D08UnwillingHusbandMoment())
                .Add("D13_unwillingDaughter", new DeclarativesList.D13UnwillingDaughterMoment())
                .Add("D18_unwillingWife", new DeclarativesList.D18UnwillingWifeMoment())
                .Add("D20_preAvarice301", new DeclarativesList.D20PreAvarice301Moment())
                .Add("D21_preAvarice302", new DeclarativesList.D21PreAvarice302Moment())
                .Add("begToBuyAndWait5_1", new DeclarativesList.BegToBuyAndWait51Moment())
                .Add("begToBuy2", new DeclarativesList.BegToBuy2Moment())
                .Add("forVid", new DeclarativesList.ForVidMoment())
                .Add("cityChat_angbuilgu", new DeclarativesList.CityChatAngbuilguMoment())
                .Add("kanasian1", new DeclarativesList.Kanasian1Moment())
                .Add("kanasian2", new DeclarativesList.Kanasian2Moment())
                .Add("kanasian3", new DeclarativesList.Kanasian3Moment())
                .Add("junar1", new DeclarativesList.Junar1Moment())
                .Add("junar2", new DeclarativesList.Junar2Moment())
                .Add("junar3", new DeclarativesList.Junar3Moment());

            // Only these two keys have Pawnshop transforms. They match the two preAvarice keys in
            // the Haggle map, and each is paired with a separate Shop variant of that entry.
            PawnshopDeclaratives = MapModule.Empty<string, FSharpFunc<DomainTypes.Haggle, FSharpFunc<DomainTypes.Pawnshop, DomainTypes.Pawnshop>>>()
                .Add("D20_preAvarice301", new DeclarativesList.D20PreAvarice301ShopMoment())
                .Add("D21_preAvarice302", new DeclarativesList.D21PreAvarice302ShopMoment());
        }
    }
}
