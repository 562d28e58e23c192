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
        public static FSharpFunc<double, double> gray_plant => GrayCardValues.gray_plant;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_clothes => GrayCardValues.gray_clothes;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bag_tutorial => GrayCardValues.gray_bag_tutorial;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_certificate => GrayCardValues.gray_certificate;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_prize => GrayCardValues.gray_prize;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_plate => GrayCardValues.gray_plate;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_chip => GrayCardValues.gray_chip;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_machine => GrayCardValues.gray_machine;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bag => GrayCardValues.gray_bag;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_gloves => GrayCardValues.gray_gloves;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_diary => GrayCardValues.gray_diary;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cup => GrayCardValues.gray_cup;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cat => GrayCardValues.gray_cat;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cap => GrayCardValues.gray_cap;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_canned => GrayCardValues.gray_canned;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bracelet => GrayCardValues.gray_bracelet;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_badge => GrayCardValues.gray_badge;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_baby => GrayCardValues.gray_baby;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_ankle => GrayCardValues.gray_ankle;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_newspaper => GrayCardValues.gray_newspaper;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_doll => GrayCardValues.gray_doll;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_moon => GrayCardValues.gray_moon;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_shoulderbag => GrayCardValues.gray_shoulderbag;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_watch => GrayCardValues.gray_watch;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_smartphone => GrayCardValues.gray_smartphone;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_console => GrayCardValues.gray_console;

        /// <summary>
        /// Names that start with a digit after the underscore, like gray_3dArt and gray_2dArt, are
        /// still valid identifiers here because the leading character is a letter. The casing of
        /// the names varies from card to card, and callers must match each name exactly as written.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_3dArt => GrayCardValues.gray_3dArt;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_score => GrayCardValues.gray_score;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_powder => GrayCardValues.gray_powder;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_game => GrayCardValues.gray_game;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_paperbag => GrayCardValues.gray_paperbag;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_post => GrayCardValues.gray_post;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_top => GrayCardValues.gray_top;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_ring => GrayCardValues.gray_ring;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_earrings => GrayCardValues.gray_earrings;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_socks => GrayCardValues.gray_socks;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_shoes => GrayCardValues.gray_shoes;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_satchel => GrayCardValues.gray_satchel;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cutlery => GrayCardValues.gray_cutlery;

        /// <summary>
        /// This name is used exactly as written. Renaming any property breaks every F# and C#
        /// caller that refers to the card by this name, because no lookup layer sits between the
        /// name and the function.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_angbuilgu => GrayCardValues.gray_angbuilgu;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_modelphone => GrayCardValues.gray_modelphone;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_wallet => GrayCardValues.gray_wallet;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_totebag => GrayCardValues.gray_totebag;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_necklace => GrayCardValues.gray_necklace;

        /// <summary>
        /// Properties are independent of one another. Their order in this class affects only
        /// reflection enumeration order, not how a card behaves. Code that lists the cards by
        /// reflecting over these properties should not rely on that order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_umbrella => GrayCardValues.gray_umbrella;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_mealbox => GrayCardValues.gray_mealbox;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_clutch => GrayCardValues.gray_clutch;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_backpack => GrayCardValues.gray_backpack;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_briefcase => GrayCardValues.gray_briefcase;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_book => GrayCardValues.gray_book;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_tennis => GrayCardValues.gray_tennis;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_chalk => GrayCardValues.gray_chalk;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_lobster => GrayCardValues.gray_lobster;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_tie => GrayCardValues.gray_tie;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cookingtool => GrayCardValues.gray_cookingtool;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_deco => GrayCardValues.gray_deco;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_sheet => GrayCardValues.gray_sheet;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_perfume => GrayCardValues.gray_perfume;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_idcard => GrayCardValues.gray_idcard;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_hoverboard => GrayCardValues.gray_hoverboard;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_lolli => GrayCardValues.gray_lolli;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_pencilcase => GrayCardValues.gray_pencilcase;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cheese => GrayCardValues.gray_cheese;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_instrument => GrayCardValues.gray_instrument;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_goggle => GrayCardValues.gray_goggle;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_dice => GrayCardValues.gray_dice;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_candle => GrayCardValues.gray_candle;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_poster => GrayCardValues.gray_poster;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_pearl => GrayCardValues.gray_pearl;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_ai => GrayCardValues.gray_ai;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_2dArt => GrayCardValues.gray_2dArt;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_gizmo => GrayCardValues.gray_gizmo;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_calendar => GrayCardValues.gray_calendar;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_towel => GrayCardValues.gray_towel;

        /// <summary>
        /// The input and output are both double, so NaN and infinities pass through to whatever the
        /// backing function does with them. Any rounding of a price to whole units must happen in
        /// the caller or in the backing function, not here.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_toy => GrayCardValues.gray_toy;
    }
}
