/*
 * Answers yes/no questions about an item by scanning its F# list of cards, and looks up the day an
 * item was bought by scanning a pawnshop's history. Each check wraps a C# lambda with
 * FSharpFunc.FromConverter and hands it to ListModule.Exists, Find, TryFind or Filter, so every
 * test is a linear walk of a list using ordinal, case-sensitive string comparisons. Brand tiers
 * are lists of id fragments tested by substring through hasBrand, while level lists are tested by
 * whole-id equality through isLevel. The hasX properties package hasCategory, hasCard and hasBrand
 * as FSharpFunc<Item,bool> values that other list functions can take. The Find-based getters throw
 * when nothing matches, whereas the purchase lookups return an F# option whose None is null. No
 * state is shared or mutated, and every list property and predicate property builds a fresh value
 * on each read.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class ItemFunctions
    {
        /// <summary>
        /// Every check in this class looks only at item.cards. Cards stored anywhere else on
        /// the item are never seen. Exists stops at the first matching card and returns false for
        /// an empty list.
        /// </summary>
        public static bool hasBlueCard(DomainTypes.Item item)
        {
            // Worked case: for cards whose colors are [Gray, Blue, Blue] the lambda runs for the
            // first two cards and the result is true. For [Gray, Gray] it runs for both cards and
            // the result is false.
            return ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                // Only the card's color is compared, not its category or id, so a blue card of any
                // category counts.
                var colors = card.cardColor;
                // Blue is read again for every card the lambda examines, and its value does not
                // depend on the card.
                var blue = DomainTypes.CardColor.Blue;
                // The comparison goes through the value's structural Equals overload with F#'s
                // generic equality comparer, so it follows F#'s = operator rather than reference
                // identity.
                return colors.Equals(blue, LanguagePrimitives.GenericEqualityComparer);
            }), item.cards);
        }

        /// <summary>
        /// Looks for a card by exact id anywhere in item.cards, whatever its category. The result
        /// is true as soon as one card's id matches, and false for an item with no cards.
        /// </summary>
        public static bool hasCard(string cid, DomainTypes.Item item)
        {
            // Unlike isBrand and hasBrand, this test needs the whole id and not a fragment. For
            // example, cid "face_brand" does not match a card whose id is "face_brand_text".
            return ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                // The static string.Equals is ordinal and case-sensitive. A null cid matches a
                // card whose id is null, and nothing else.
                return string.Equals(card.id, cid);
            }), item.cards);
        }

        /// <summary>
        /// The whole category string must match, case-sensitively. For example, "brand" matches
        /// only cards whose category is exactly "brand".
        /// </summary>
        public static bool hasCategory(string c, DomainTypes.Item item)
        {
            // hasCategory is the shared base of hasCondition, hasMaterial, hasFigure, hasHistory,
            // hasJewel, hasArt and hasMovement, so changing how it compares changes all of them at
            // once.
            return ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                // Only card.category is read. A null c matches only cards whose category is null,
                // because the static Equals treats two nulls as equal and null against text as
                // unequal.
                return string.Equals(card.category, c);
            }), item.cards);
        }

        /// <summary>
        /// ListModule.Find throws KeyNotFoundException when no card is gray, so check hasGray first
        /// where a gray card may be absent. If several cards are gray, the first one in cards
        /// order is returned.
        /// </summary>
        public static DomainTypes.Card getGray(DomainTypes.Item item)
        {
            // Find hands back the matching card object from the list, with all of its fields, not
            // just its color.
            return ListModule.Find(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                var colors = card.cardColor;
                var gray = DomainTypes.CardColor.Gray;
                // This predicate is the same color test that hasGray applies to the same list, so
                // when hasGray(item) is true this Find succeeds for that item.
                return colors.Equals(gray, LanguagePrimitives.GenericEqualityComparer);
            }), item.cards);
        }

        /// <summary>
        /// Only color is tested, so a gray card of any category counts. getGray applies the same
        /// test and returns the first card that passes it.
        /// </summary>
        public static bool hasGray(DomainTypes.Item item)
        {
            return ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                var colors = card.cardColor;
                var gray = DomainTypes.CardColor.Gray;
                return colors.Equals(gray, LanguagePrimitives.GenericEqualityComparer);
            }), item.cards);
        }

        /// <summary>
        /// Returns the first real brand card in cards order. If no brand card exists, or every
        /// brand card is a fake one, Find throws KeyNotFoundException.
        /// </summary>
        public static DomainTypes.Card getBrand(DomainTypes.Item item)
        {
            // A card is returned only if two conditions hold: its category is exactly "brand", and
            // its id does not contain "fakeBrand". With cards [brand "fakeBrand_1", brand
            // "X_box"], the first card is skipped and the card "X_box" is returned.
            return ListModule.Find(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                // The category test comes first, so the ids of non-brand cards are never read and
                // cannot cause an exception here.
                if (string.Equals(card.category, "brand"))
                {
                   // string.Contains(string) is ordinal and case-sensitive, so an id containing
                   // "FakeBrand" or "fakebrand" passes as a real brand. A brand card whose id is
                   // null throws NullReferenceException on this line.
                   return !card.id.Contains("fakeBrand");
                }
                else
                {
                    // Cards of any other category are rejected without looking at their id.
                    return false;
                }
            }), item.cards);
        }

        /// <summary>
        /// Runs the same search as getBrand, but over a card list the caller passes in rather than
        /// an item's cards. This lets it work on lists that are not wrapped in an Item.
        /// </summary>
        public static DomainTypes.Card getBrandFromInfo(Microsoft.FSharp.Collections.FSharpList<DomainTypes.Card> info)
        {
            // Find raises KeyNotFoundException when no card in info passes the predicate, and an
            // empty info is one such case.
            return ListModule.Find(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                if (string.Equals(card.category, "brand"))
                {
                    // This predicate matches getBrand's line for line. If only one of the two
                    // changes, the two methods can return different cards for the same list.
                    return !card.id.Contains("fakeBrand");
                }
                else
                {
                    return false;
                }
            }), info);
        }

        /// <summary>
        /// Checks if item is fake
        /// </summary>
        public static bool isFake(DomainTypes.Item item)
        {
            // Returns true as soon as FakeCardPredicate accepts a card in item.cards, and false
            // for an empty card list. What counts as fake is decided entirely inside
            // FakeCardPredicate, and this method adds no test of its own.
            return ListModule.Exists(new FakeCardPredicate(), item.cards);
        }

        /// <summary>
        /// Checks if item has a condition
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasCondition
        {
            // A new FSharpFunc is built on every read of this property. A caller that tests many
            // items can read it once and reuse the returned function.
            get
            {
                // FromConverter turns the C# delegate into an F# function value, so the property
                // can be passed straight to ListModule.Filter or ListModule.Exists over a list of
                // items.
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    // Any card of category "condition" makes this true, however many there are.
                    // hasOnlyTier1Condition is the stricter, count-based test.
                    return hasCategory("condition", item);
                });
            }
        }

        /// <summary>
        /// Returns true only when exactly one card in item.cards has category "condition". With no
        /// such card the count is 0 and the result is false. With two such cards the count is 2 and
        /// the result is also false.
        /// </summary>
        public static bool hasOnlyTier1Condition(DomainTypes.Item item)
        {
            // Filter builds a new list of all matching cards and Length counts that list. Unlike
            // the Exists-based checks, the whole card list is therefore always walked, and then
            // the filtered list is walked again.
            return ListModule.Length(ListModule.Filter(FSharpFunc<DomainTypes.Card, bool>.FromConverter(c =>
            {
                // The comparison is the same as the one hasCategory makes, so a card with category
                // "Condition" is not counted.
                return string.Equals(c.category, "condition");
            }), item.cards)) == 1;
        }

        /// <summary>
        /// Checks if item has a material
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasMaterial
        {
            get
            {
                // Built afresh on each read, like every predicate property in this class.
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    // Delegates to hasCategory with "material", so only a card whose whole
                    // category string is exactly "material" counts.
                    return hasCategory("material", item);
                });
            }
        }

        /// <summary>
        /// Checks if item has a figure
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasFigure
        {
            get
            {
                // Each access returns a new function object. Two reads of hasFigure give equal
                // behavior but not the same instance.
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    // Passes the literal "figure" to hasCategory, which stops at the first card
                    // with that category.
                    return hasCategory("figure", item);
                });
            }
        }

        /// <summary>
        /// hasHistory checks for a card whose category is "history". It does not read the pawnshop
        /// purchase history that getBoughtDate searches.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasHistory
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    // The match is exact and case-sensitive, so a category of "History" gives
                    // false.
                    return hasCategory("history", item);
                });
            }
        }

        /// <summary>
        /// Follows the same pattern as the other category predicates, for category "jewel".
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasJewel
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    // An item with no cards gives false here, as it does for every Exists-based
                    // check.
                    return hasCategory("jewel", item);
                });
            }
        }

        /// <summary>
        /// This predicate matches on card id through hasCard, not on category. It is true only when
        /// some card's id is exactly "face_brand_text", whatever that card's category is.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasFaceBrandText
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    // Because hasCard compares whole ids, a card whose id merely contains
                    // "face_brand_text" as part of a longer string does not count.
                    return hasCard("face_brand_text", item);
                });
            }
        }

        /// <summary>
        /// True when any card has category "art". The check stops at the first such card.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasArt
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    return hasCategory("art", item);
                });
            }
        }

        /// <summary>
        /// True when any card has category "movement". The category string must match exactly.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasMovement
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    return hasCategory("movement", item);
                });
            }
        }

        /// <summary>
        /// Each brand list property holds fragments of card ids, not full ids. hasBrand treats a
        /// brand card as belonging to a tier when its id contains any entry as a substring. Every
        /// read allocates the array and converts it with ListModule.OfArray, so the list is rebuilt
        /// on each access and its order follows the array.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> brandListAA
        {
            get
            {
                // Because hasBrand uses Contains, an entry here also matches a longer id that
                // begins with it, ends with it or has it in the middle.
                return ListModule.OfArray(new string []
                {
                    "Ballely_business_statement_case_types_canary_yellow",
                    "Ballely_cut_staff_jewelry_hanger_case_slab_metal_1",
                    "Ballely_cut_staff_jewelry_hanger_case_slab_metal_2",
                    "Caralfle_breast_badge_type_suitcase_silver",
                    "Caralfle_drawer_type_watch_display_shelf_gold_black",
                    "Cariler_rolling_suitcase_pink",
                    "Dgiol_LV_suitcase_box_lock",
                    "Dgiol_rattan_hanger_case-gray",
                    "Ferragalmo_money_clip_type_alligator_black",
                    "Ferragalmo_money_clip_type_alligator_green",
                    "Ferragalmo_money_clip_type_alligator_red",
                    "Ferragalmo_money_clip_type_leather_black",
                    "Ferragalmo_money_clip_type_leather_brown",
                    "Ferragalmo_money_clip_type_leather_red",
                    "Ferragalmo_money_clip_type_metal_sliver",
                    "Ferragalmo_round_split_compartment_canvas_bag_black_Japanese",
                    "Ferragalmo_round_split_compartment_canvas_bag_white_Japanese",
                    "Ferragalmo_round_split_compartment_canvas_bag_yellow_Japanese",
                    "Graharg_bucket_bag_yellow",
                    "Gucclb_rectangle_lunch_box_burgundy_2",
                    "Gucclb_rectangle_lunch_box_dark_red_1",
                    "Guchhiju_napkin_off-white",
                    "LWlis_long_bag_boucher_brown_and_white",
                    "Loebe_square_lunch_box_orange",
                    "Louis_bealliant_watch_showcase_LV_logo",
                    "Pagneck_LV_suitcase_shelf",
                    "Pickgalla_embroidered_handbag_square_type_gold_Japanese",
                    "Pickgalla_embroidered_handbag_waist_type_gold_Japanese",
                    "Rabanne_leather_travel_bag_brown",
                    "b3284093038c5d2ea5bf093d865db084bf55a240",
                    "dc9e83618e0bd4387630a415f9fba702ce9b5c98"
                    });
            }
        }

        /// <summary>
        /// An entry is a plain fragment. For instance, "Pawnshop_colour_watch_storage_box_5" is
        /// contained in "Pawnshop_colour_watch_storage_box_5_1", so a brand card with the longer id
        /// satisfies both entries, while a card with the shorter id satisfies only the first.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> brandListA
        {
            get
            {
                // Some strings here also appear in level5, "Baccara_lazy_susan_box" for example. A
                // brand card with exactly that id makes hasBrandA true and also makes
                // isLevel(level5, item) true.
                return ListModule.OfArray(new string []
                {
                "Baccara_lazy_susan_box",
                "Baccara_magazine_hanger_high_hat",
                "Baccara_tooth_type_watch_jewelry_display_double-rail",
                "Baccara_tooth_type_watch_jewelry_display_steel",
                "Baccgara_lazy_susan_box_Etoulle",
                "Baccgara_tooth_type_watch_jewelry_display_4_silver",
                "Ballely_bag_case-gray",
                "Ballely_bag_case-red",
                "Ballely_bag_case-yellow",
                "Ballely_bag_case_Ballely",
                "Ballely_chain_bag_suitcase_2",
                "Ballely_chain_bag_suitcase_3_silver",
                "Ballely_chain_bag_suitcase_4_Ballely-holdall_storage_box",
                "Ballely_chain_bag_suitcase_5-black",
                "Ballely_clutch_bag_suitcase_brown",
                "Ballely_clutch_bag_suitcase_double_line_brown",
                "Ballely_clutch_bag_suitcase_navy_blue",
                "Ballely_luggage_type_versatile_suitcase_light_brown",
                "Ballely_slide-type_cut_staff_clothes_hook_dark_brown",
                "Baper_portable_flash_box_shelves_parents-colour",
                "Baper_travel_handbag_parents-colour",
                "Bynina_classic_saddle_1",
                "Bynina_classic_saddle_2",
                "Bynina_classic_saddle_3",
                "Bynina_classic_saddle_4",
                "Bynina_classic_saddle_5",
                "Bynina_classic_saddle_6",
                "bynina_coffee_bucket_case_red_bottom_1",
                "bynina_coffee_bucket_case_red_bottom_2",
                "bynina_coffee_bucket_case_red_bottom_3",
                "Bylgati_art_chain_bag",
                "Bylgati_handbag_iridescent",
                "Bylgati_novelty_straw_bag",
                "Bylgati_toy_box_duffle_bag",
                "Cariler_big_armrest_suitcase_blue",
                "Cariler_LASSOCHERS_shelf_grey_striped_2",
                "Cariler_LASSOCHERS_storage_box",
                "Cariler_magazine_rack_dark_ribbon",
                "Caralfle_drawer_type_watch_display_shelf",
                "Caralfle_shelf_tray",
                "Caralfle_square_rectangle_jewelry_box_gold",
                "Caralfle_tray_shelf",
                "Chandher_desktop_mini_roulette_style",
                "Chandher_desktop_octangle_style",
                "Chandher_desktop_smile_face_style",
                "Chendher_statue_white",
                "Chiblon_imprint_LOGO_1",
                "Chiblon_imprint_LOGO_2",
                "Chiblon_imprint_LOGO_3",
                "Choguetche_tea_cling",
                "Choguetche_teacup_1",
                "Choguetche_teacup_2",
                "Chrisbern_display_base_olivary",
                "Chrishur_shelf_white_gold",
                "Cielime_dual_wrist_watch_storage_box",
                "Cielime_fulcrum_gold_and_silver",
                "Colebor_shelf_black_1",
                "Colebor_shelf_black_2",
                "Colebor_shelf_black_3",
                "Colebor_shelf_black_4",
                "Colebor_shelf_black_5",
                "Dgiol_storage_box_black-1",
                "Dgiol_storage_box_black-3",
                "Dgiol_storage_box_tilt",
                "Dgiol_storage_box_tilt_- series",
                "Diformie_mini_suitcase_1",
                "Diformie_mini_suitcase_2",
                "Diformie_mini_suitcase_3",
                "Diformie_mini_suitcase_4",
                "Diformie_rectangular_metal_tray_blue",
                "Diformie_small_blue_suitcase",
                "Diformie_storage_box_gold",
                "Ferragalmo_leather_crossbody_bag_flat_black",
                "Ferragalmo_leather_crossbody_bag_flat_red",
                "Ferragalmo_leather_crossbody_bag_flat_red_and_white",
                "Ferragalmo_leather_crossbody_bag_shell_red",
                "Ferragalmo_leather_crossbody_bag_shell_red_and_black",
                "Ferragalmo_leather_crossbody_bag_shell_red_and_white",
                "Ferragalmo_sling_bag_blue",
                "Ferragalmo_sling_bag_green",
                "Ferragalmo_sling_bag_purple",
                "Ferragalmo_sling_bag_round_beanbag_black",
                "Ferragalmo_sling_bag_round_beanbag_off-white",
                "F_X_female_watch_classic_gold",
                "F_X_female_watch_rose_gold",
                "F_X_male_watch_gray",
                "F_X_male_watch_green",
                "Gentlemon_cigarette_holder_silver",
                "Givencrilly_ashtray_cut_people",
                "Givencrilly_ashtray_four_ears",
                "Givencrilly_ashtray_mountain_peak",
                "Givencrilly_ashtray_tripod",
                "Givencrilly_ashtray_white",
                "Graharg_cart_bag_red",
                "Graharg_champagne_bag_1",
                "Graharg_champagne_bag_2",
                "Graharg_dice_bag_bright_red",
                "Graharg_dice_bag_dark_red",
                "Guchhiju_napkin_purple",
                "Guchhiju_napkin_red",
                "G_oldwalch_female_watch_pink_gold",
                "G_oldwalch_female_watch_white_gold_1",
                "G_oldwalch_female_watch_white_gold_2",
                "G_oldwalch_male_watch_black",
                "G_oldwalch_male_watch_blue",
                "G_oldwalch_male_watch_red",
                "Gucchko_lighter_black",
                "Gucchko_lighter_blue",
                "H_ll_female_watch_classic_gold",
                "H_ll_female_watch_diamond_silver",
                "H_ll_male_watch_blue",
                "H_ll_male_watch_moon_gray",
                "Hdemar_watch_brass_steampunk",
                "Hdemar_watch_silver_space_theme_pirate",
                "Hylleraum_swimsuit_female_P_lace_up_dress_tights_White",
                "Hylleraum_swimsuit_female_P_tie_up_bikini_Pink",
                "Hylleraum_swimsuit_female_Y_halterneck_racerback_swimsuit_Pink",
                "Hylleraum_swimsuit_female_Y_strappy_racerback_swimsuit_White",
                "Hylleraum_swimsuit_male_Green",
                "Hylleraum_swimsuit_male_Red",
                "Jean-Born_watch_box_arugula",
                "Jean-Born_watch_box_celadon",
                "Jean-Born_watch_box_dark_gray",
                "Jean-Born_watch_box_dark_red",
                "Jean-Born_watch_box_moss",
                "Jean-Born_watch_box_rose",
                "Jean-Born_watch_box_violet_1",
                "Jean-Born_watch_box_violet_2",
                "Jean-Born_watch_display_sieve-type",
                "Jean-Born_watch_storage_small_box",
                "Jewelcory_jewelry_box_gold",
                "Jinormo_bowler_bag_hat_box_head_rope_black",
                "Jinormo_bowler_bag_hat_box_head_rope_dark_gray",
                "Jinormo_bowler_bag_hat_box_head_rope_khaki",
                "Jinormo_bowler_bag_hat_box_head_ropeoffwhite",
                "LWlis_beanbag_bag_bucket_bag_pinknavy_black",
                "LWlis_beanbag_bag_bucket_bag_pinknavy_black_and_pink",
                "LWlis_beanbag_bag_bucket_bag_pinknavy_red",
                "LWlis_bucket_bag_black",
                "LWlis_bucket_bag_brown",
                "LWlis_bucket_bag_dark_green",
                "LWlis_bucket_bag_purple",
                "LWlis_bucket_bag_yellow",
                "Loebe_square_lunch_box_blue_2",
                "Loebe_square_lunch_box_pink_2",
                "Loebe_square_lunch_box_yellow_2",
                "Loebe_square_lunch_box_yellow_1",
                "Louis_MUITON_beanbag_bag_dark_red",
                "Louis_MUITON_leather_cross-body_bag_1",
                "Louis_bealliant_watch_storage_box",
                "Panam_makeup_case",
                "Panan_makeup_bag_black",
                "Panan_makeup_bag_orange",
                "Panan_makeup_bag_pink",
                "Pawnshop_colour_bonnet_box_pink",
                "Pawnshop_colour_bonnet_box_purple",
                "Pawnshop_colour_bonnet_box_red",
                "Pawnshop_colour_drawer_storage_box_orange",
                "Pawnshop_colour_drawer_storage_box_white",
                "Pawnshop_colour_drawer_storage_box_yellow",
                "Pawnshop_colour_phone_storage_box_orange",
                "Pawnshop_colour_phone_storage_box_pink",
                "Pawnshop_colour_phone_storage_box_white",
                "Pawnshop_colour_sunglasses_display_shelf",
                "Pawnshop_colour_sunglasses_storage_box",
                "Pawnshop_colour_watch_storage_box_1",
                "Pawnshop_colour_watch_storage_box_2",
                "Pawnshop_colour_watch_storage_box_3",
                "Pawnshop_colour_watch_storage_box_4",
                "Pawnshop_colour_watch_storage_box_5",
                "Pawnshop_colour_watch_storage_box_5_1",
                "Pawnshop_colour_watch_storage_box_6",
                "Pawnshop_colour_watch_storage_box_6_1",
                "Pawnshop_magazine_hanger_storage_waterproof_paper_bag",
                "Pawnshop_metal_magazine_hanger_LV",
                "Pawnshop_metal_magazine_hanger_TIRMES",
                "Pawnshop_silicone_coated_fabric_tray",
                "Ping-liao-tan_art_type_LV_carriage",
                "Ping-liao-tan_art_type_LV_gladstone",
                "Ping-liao-tan_art_type_LV_roller_bag",
                "Ping-liao-tan_art_type_LV_tartan",
                "Rabanne_leather_travel_bag_hunter_green",
                "Rabanne_leather_travel_bag_red",
                "Raymond_bonfire_hanger_suitcase_black",
                "Raymond_bonfire_hanger_suitcase_brown",
                "Raymond_bonfire_hanger_suitcase_navy",
                "Raymond_bonfire_hanger_suitcase_yellow",
                "Sprignshall_carriage_bag_black",
                "Sprignshall_carriage_bag_brown",
                "Sprignshall_carriage_bag_purple_and_pink",
                "Sprignshall_carriage_bag_purple_and_yellow",
                "Sprignshall_carriage_bag_yellow_and_pink",
                "Tlffeny_jewelry_box_gold_and_black",
                "Tlffeny_jewelry_box_green",
                "Tlffeny_jewelry_box_green_and_black",
                "Tlffeny_jewelry_box_purple",
                "Tlffeny_jewelry_box_purple_and_black",
                "VRYN_storage_box_gold",
                "Vacie_case_black_green",
                "Vacie_case_red_blue",
                "Vacie_case_red_pink",
                "Vallente_portable_makeup_case_1",
                "Vallente_portable_makeup_case_2",
                "Vallente_portable_makeup_case_3",
                "Vallente_portable_makeup_case_4",
                "Vallente_portable_makeup_case_5",
                "Vallente_portable_makeup_case_6",
                "Vallente_watch_storage_box_sieve_1",
                "Vallente_watch_storage_box_sieve_2",
                "Valligar_hanger_box_oil_print_checkerboard",
                "Valligar_hanger_box_oil_print_forest",
                "Valligar_hanger_box_oil_print_grid_lines",
                "Valligar_hanger_box_oil_print_oval_ellipse",
                "Valligar_hanger_box_oil_print_tricolor",
                "Valligar_hanger_box_plaid",
                "Veizhan_sunglasses_showcase_black",
                "Veizhan_sunglasses_showcase_dark_brown",
                "VIୋOH_leather_handbag_gold",
                "Voerragano_chain_bag_suitcase_1",
                "Voerragano_chain_bag_suitcase_2",
                "Voerragano_multi_functional_bags_1",
                "Voerragano_multi_functional_bags_2",
                "Walton-_makeup_storage_box_1",
                "Walton-_makeup_storage_box_2",
                "Walton-_makeup_storage_box_3",
                "Walton-_makeup_storage_box_4",
                "WhuVghton_bracelet_case",
                "Y.S.L._bow_accessories_box_apricot_pink",
                "Yosmahn_fitness_ball_bag_khaki",
                "Yosmahn_fitness_ball_bag_rope_tie_clothes",
                "Yosmahn_fitness_ball_bag_women_clothing_floral_print",
                "Yosmahn_fitness_ball_bag_women_clothing_heart",
                "Yosmahn_fitness_ball_bag_women_clothing_polka_dots_yellow_pink",
                "Yvronicte_decorative_box_butterfly_1",
                "Yvronicte_decorative_box_butterfly_2",
                "Yvronicte_decorative_box_gold",
                "Yvronicte_decorative_box_silver_1",
                "Yvronicte_decorative_box_silver_2",
                "Yvronicte_decorative_box_silver_3",
                "Ziouz_handbag_box_black",
                "Ziouz_handbag_box_white"
                });
            }
        }

        /// <summary>
        /// Membership is tested list by list, so nothing here prevents one item from satisfying
        /// more than one hasBrand tier. A caller that needs a single tier must decide the order in
        /// which it tests them.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> brandListB
        {
            get
            {
                // Several entries share a prefix, such as the "Ceptor_drawer-bag-" and
                // "Ceptor_drawer-case-" groups. Each entry is a separate fragment, and a match on
                // any one of them is enough.
                return ListModule.OfArray(new string []
                {
                "Ballely_cut_staff_Ps_handbag_black",
                "Ballely_cut_staff_Ps_handbag_blue",
                "Ballely_cut_staff_Ps_handbag_green",
                "Ballely_cut_staff_Ps_handbag_red",
                "Ballely_cut_staff_Ps_handbag_white",
                "Ballely_cut_staff_Stripe_handbag_pink",
                "Ballely_cut_staff_Stripe_handbag_primerose_purple",
                "Ballely_cut_staff_Stripe_handbag_red",
                "Ballely_cut_staff_Stripe_handbag_red_black_white",
                "Ballely_cut_staff_Stripe_handbag_red_white",
                "Cadier_carriage_square_leather-faced_boxes_bottom_board_clay",
                "cartaney_round_hen_box_bright_yellow",
                "cartaney_round_hen_box_purple",
                "cartaney_round_hen_box_silvery_white",
                "Caoxi_suit_vase",
                "Ceptor_drawer-bag-2",
                "Ceptor_drawer-bag-3",
                "Ceptor_drawer-bag-gold",
                "Ceptor_drawer-case-2",
                "Ceptor_drawer-case-3",
                "Ceptor_drawer-case-gold",
                "Chorabe_s_leather_mini_messenger_bocx_bright_yellow",
                "Colebor_handbag_drawer_pull_box",
                "Cornboy_popcorn_box_Globe",
                "Cornboy_popcorn_box_lotus",
                "Diformie_mini_square_one-shoulder_shoulder_bag_black",
                "Diformie_mini_square_one-shoulder_shoulder_bag_green",
                "Diformie_mini_square_one-shoulder_shoulder_bag_light_blue",
                "Diformie_mini_square_one-shoulder_shoulder_bag_light_purple",
                "Diformie_mini_square_one-shoulder_shoulder_bag_light_yellow",
                "Dignore_vase_1",
                "Dj_girf_handbag_square_gray",
                "Dj_girf_handbag_square_red",
                "Eferiolla_wine_bag",
                "Eferiolla_wine_rolling_vase",
                "Ferragalmo_sling_bag_candy_yellow",
                "Ferragalmo_sling_bag_pink",
                "Foligalla_fish_bucket_gold_box_green",
                "Fordon_square_advanced-leather_bag_blue",
                "Fordon_square_advanced-leather_bag_greenry_green",
                "Graharg_cart_bag_black",
                "Graharg_dice_bag_blue",
                "Graharg_dice_bag_yellow_1",
                "Hdemar_vase_tall",
                "Hylleraum_female_peplum_dress_storage_box",
                "Hylleraum_male_shirt_storage_boxk",
                "Jinormo_bowler_bag_hat_box_leather_ribbon_beige",
                "Jinormo_bowler_bag_hat_box_leather_ribbon_black",
                "Jinormo_bowler_bag_hat_box_pleated_beige_1",
                "Jinormo_bowler_bag_hat_box_pleated_gray_1",
                "Jinormo_umbrella_tube_beige",
                "Jinormo_umbrella_tube_red",
                "Jinormo_umbrella_tube_rust_red",
                "Jinormo_umbrella_tube_white",
                "Jr\\$celn_square_small_basket_black",
                "Jr\\$celn_square_small_basket_burgundy",
                "Jr\\$celn_square_small_basket_burgundy_with_stripes",
                "Jr\\$celn_square_small_basket_red",
                "Jr\\$celn_square_small_basket_yellow",
                "Leiline_zipper_backpack_black",
                "Leiline_zipper_backpack_blue",
                "Lobote_mini_square_backpack_red",
                "Lovieve_reading_girl_vase_pink",
                "Lovieve_reading_girl_vase_four_colors",
                "Lovieve_reading_girl_vase_blue",
                "Lovieve_reading_girl_vase_yellow",
                "Makdamia_backpack_inflatable_princess_silver_case_1",
                "Makdamia_backpack_inflatable_princess_silver_case_2",
                "Makdamia_backpack_inflatable_princess_silver_drawstring",
                "Makismo_doraemon_basket_green",
                "Makismo_doraemon_basket_purple",
                "Malvin_mahjong_vase",
                "Mandong_chicken_bag_black_1",
                "Mandong_chicken_bag_black_2",
                "Mandong_chicken_bag_white_1",
                "Margin_storage_bag_earth",
                "Maurva_statue_fish",
                "Max_Dar_hanger_box",
                "Mibub_bag_lunch_box_blue",
                "Mibub_bag_lunch_box_green",
                "Mibub_bag_lunch_box_purple",
                "minecarl\\ullo_square_print_style_vase_black_and_gold",
                "Ministon_tube_vase_3_white",
                "Miu_Miu_box_vase",
                "Moneverka_closed_cabinet_black",
                "Moneverka_closed_cabinet_gold",
                "Murala_vase",
                "Mzhrn_teacup_rose",
                "Mzhrn_teacup_orchid",
                "Norwolla_vase_1",
                "Norwolla_vase_2",
                "Norwolla_vase_3",
                "Ostlin-Leffare_magic_hat_lunch_box",
                "Pawnshop_Gnome_FORRY",
                "Pawnshop_Gnome_LOLIVER",
                "Picgalla_lunch_box_black",
                "Picgalla_lunch_box_blue",
                "Picgalla_lunch_box_blue_and_green",
                "Picgalla_lunch_box_blue_with_white_band",
                "Picgalla_lunch_box_mazarine",
                "Picgalla_lunch_box_mazarine_with_white_band",
                "Picgalla_lunch_box_red",
                "Picgalla_lunch_box_red_with_white_band",
                "Picgalla_lunch_box_yellow",
                "Picgalla_lunch_box_yellow_with_white_band",
                "Pickgalla_embroidered_handbag_square_type_pink",
                "Pickgalla_embroidered_handbag_square_type_silver",
                "Pickgalla_embroidered_handbag_waist_type_pink",
                "Pickgalla_embroidered_handbag_waist_type_silver",
                "Pirour_shoulder_bag_black",
                "Quaggeran_wooden_basket_Knitting_1",
                "Quaggeran_wooden_basket_Knitting_2",
                "Quaggeran_wooden_basket_Knitting_3",
                "Quaggeran_wooden_basket_Knitting_4",
                "Ralph_Lulian_mini_sunglasses_box_blue",
                "Ralph_Lulian_mini_sunglasses_box_cyan",
                "red_rope_vase",
                "Reth_Dach_stripe_magazine_box",
                "Royjeue_coin_shoe_printed_box",
                "Royjeue_coin_shoe_printed_bowknot_box",
                "Royjeue_coin_shoe_printed_grass-green_box",
                "Royjeue_coin_shoe_printed_navy-blue_box",
                "Royjeue_coin_shoe_printed_white_box",
                "rovmefh_Fendi_candy_box_driptray_red_and_yellow",
                "rovmefh_Fendi_candy_box_driptray_brown_and_green",
                "rovmefh_Fendi_candy_box_driptray_gray_and_orange",
                "rovmefh_Fendi_candy_box_driptray_pink_and_orange",
                "Royhv_watchbox",
                "Royrr_vase_lion_color",
                "Royrr_vase_lion_white",
                "Rriff_mojo_square_yellow_bag",
                "Sagenlt_e_decorative_box_printing_forest_middlebrow",
                "Sagenlt_e_decorative_box_printing_forest_pastoral",
                "Sagenlt_e_decorative_box_printing_forest_porcelain-white",
                "Sagenlt_e_decorative_box_printing_sky_sapphire",
                "Sagenlt_e_decorative_box_printing_sky_skyey",
                "Sagenlt_e_decorative_box_printing_water_tide",
                "Sagenlt_e_decorative_box_printing_water_wave",
                "Sattorr_n_snake_pot_agate",
                "Sattorr_n_snake_pot_gold-snake",
                "Sattorr_n_snake_pot_purple",
                "Serphlip_fish_case_carp",
                "Serphlip_fish_case_catfish",
                "Serphlip_fish_case_crucian",
                "Serphlip_fish_case_tarpon",
                "Serphlip_fish_case_water_fish",
                "Skrlnt_storage_basket_brown",
                "Skrlnt_storage_basket_ivory-white",
                "Skrlnt_storage_basket_purple",
                "Skrlnt_storage_basket_red",
                "Small_white_hat_box",
                "Snmw_white_flowerpot",
                "Soriglpsk_globe_box_Japanese",
                "Soriglpsk_globe_box",
                "Srovlura_text_bottle_white",
                "Srovlura_text_bottle_white_lone",
                "Talrie_bags_storage_box_black",
                "Tboak_lunch_box_bag_femal_P",
                "Tboak_lunch_box_bag_femal_Y",
                "Tboak_lunch_box_bag_male",
                "Telora_vase",
                "TianlhnFoye_watch_rr-0100",
                "TianlhnFoye_watch_rr-0101",
                "TianlhnFoye_watch_rr-0102",
                "TianlhnFoye_watch_rr-0103",
                "TianlhnFoye_watch_rr-0104",
                "TianlhnFoye_watchsply-150708",
                "TianlhnFoye_watchsply-150710",
                "TianlhnFoye_watchsply-150711",
                "TianlhnFoye_watchsply-150712",
                "TianlhnFoye_watchsply-150713",
                "TianlhnFoye_watchsply-150714",
                "Timltooy_storage_box_Japanese",
                "_tooga_signature_watch-1617",
                "_tooga_signature_watch-1888",
                "Tricluf_lunch_box_black",
                "Tricluf_lunch_box_dark_red",
                "Tricluf_lunch_box_red",
                "Ves_masy_rubic_cube_sapphire",
                "Ves_masy_rubic_cube_ruby",
                "Walton-square_lightstorage_bucket1",
                "Walton-square_lightstorage_bucket2",
                "Migliardi_feather_basket",
                "Sax_bag_wallet",
                "WhuVghton_bracelet_case"
                });
            }
        }

        /// <summary>
        /// Read through hasBrandC. As with the other tiers, a card must have category "brand"
        /// before any entry is tried against its id.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> brandListC
        {
            get
            {
                // The inner Exists over this list stops at the first entry found in the card id,
                // so the order of entries affects only how many comparisons run, never the result.
                return ListModule.OfArray(new string []
                {
                    "Airmmo_electric_shredder_brown",
                    "Airmimo_electric_shredder_black",
                    "Baccara_white_wine_bilge",
                    "Ballely_pure_wood_decoration_cross_tripod_kettle",
                    "Baloechi_helmet_hat_box_yellow",
                    "Bessha_Gucci_pillow_blue",
                    "Bessha_Gucci_pillow_red",
                    "bynina_chocolate_box_gift_type_collector's_edition",
                    "Caralfle_wooden_phone_holder_dark_blue",
                    "Caralfle_wooden_phone_holder_purple",
                    "Cielime_cut_staff_card_punch",
                    "Colebor_leather_phone_cases_black",
                    "Colebor_printed_leather_phone_cases_light_blue",
                    "Colebor_printed_leather_phone_cases_yellow",
                    "Dgiol_Rose_gold_bracket",
                    "Evirors_electric_kettle_1",
                    "Evirors_electric_kettle_2",
                    "Fendi_paper_bottle_holder_heart_pattern",
                    "Fendi_paper_bottle_holder_herboge_pattern",
                    "Fendi_paper_bottle_holder_maze_pattern",
                    "Ferragalmo_mouse_pad",
                    "Gmucc_novelty_tablecloth_Son_Heung-min",
                    "Gmucc_novelty_tablecloth_Leroy_Sane",
                    "Gmucc_note_box_1",
                    "Gmucc_note_box_2",
                    "Gmucc_two-section_storage_jar_black",
                    "Gmucc_two-section_storage_jar_green",
                    "Graharg_cart_bag_Eichert",
                    "Guchhiju_novelty_tablecloth_Wilfried_Zaha",
                    "Guchhiju_novelty_tablecloth_Erling_Haaland",
                    "Hhrame_sneaker_box",
                    "Hhrame_sneaker_cabinet",
                    "Hhrame_sneaker_stand",
                    "Hmrpaa_mechanical_gear_electric_pencil_sharpener_blue",
                    "Hmrpaa_mechanical_gear_electric_pencil_sharpener_red",
                    "Hmrpaa_mechanical_gear_electric_pencil_sharpener_silver",
                    "Hmrpaa_spring_notebook",
                    "Hmrpaa_spring_organizer_4",
                    "Hmrpaa_spring_organizer_animal_world",
                    "Hmrpaa_spring_organizer_gold",
                    "Hylleraum_female_ballet_shoes_storage_box",
                    "Ibpho_borneo_dessert_case_20",
                    "Jioar_urn_1",
                    "Jioar_urn_2",
                    "Jioar_urn_3",
                    "Jioar_urn_4",
                    "Jioar_urn_5",
                    "Jioar_urn_6",
                    "Jr\\$celn_display_box_black",
                    "Jr\\$celn_display_box_blue",
                    "Jr\\$celn_display_box_ash",
                    "Jr\\$celn_display_box_gold",
                    "Jr\\$celn_display_box_green",
                    "Jr\\$celn_display_box_red",
                    "Jsromprt_clothing_cut_card_black",
                    "Jsromprt_clothing_cut_card_grey_green",
                    "Jsromprt_clothing_cut_card_yellow",
                    "Krlmrx_musical_box_1",
                    "Krlmrx_musical_box_2",
                    "Krlmrx_musical_box_3",
                    "Krlmrx_musical_box_4",
                    "Le_Cratla_mahjong_table_deep_coffee",
                    "Le_Cratla_mahjong_table_palm",
                    "LiSenong_bookends_placetto",
                    "LWlis_bomber_gloves_brown",
                    "LWlis_bomber_gloves_purple",
                    "Lgama_game_home_1",
                    "Lgama_game_home_2",
                    "Lgama_game_home_3",
                    "Louis_bealliant_watch_storage_stand",
                    "Make-up_case_LV",
                    "Marvelailend_storage_jar_white_with_red_base",
                    "Marvelailend_storage_jar_white_with_blue_base",
                    "Minebac_mean_milk_Ch-725",
                    "Minebac_mean_milk_Ch-824",
                    "Minebac_mean_milk_Ch-830",
                    "Minebac_mean_milk_PK-717",
                    "Minebac_mean_milk_PK-823",
                    "Minebac_mean_milk_PK-826",
                    "mingod_fruit_jam_1",
                    "mingod_fruit_jam_2",
                    "mingod_fruit_jam_3",
                    "mingod_fruit_jam_4",
                    "Muela_leather_work_pillow",
                    "Murala_decorative_carriage",
                    "Norwolla_tableware_Prince",
                    "Norwolla_tableware_Princess",
                    "Pagneck_football_drum",
                    "Peeferd_display_box_white_gold",
                    "Peeferd_display_box_silvery_white",
                    "Pickgalla_squre_glasses_case_coffee",
                    "Pickgalla_squre_glasses_case_red",
                    "Ploditygete_display_box_gold",
                    "Ploditygete_display_box_olive_green",
                    "Ploditygete_display_box_white",
                    "Raondan_pencil_case_Radish_red",
                    "Raondan_pencil_case_wall_green",
                    "RbsHTon_spices_plate_1",
                    "RbsHTon_spices_plate_2",
                    "Reth_Dach_optical_card_case_blue",
                    "Reth_Dach_optical_card_case_burgundy",
                    "Reth_Dach_optical_card_case_green",
                    "Reth_Dach_optical_card_case_khaki",
                    "Reth_Dach_optical_card_case_noir",
                    "Roynece_marble_pillar",
                    "Royrr_leather_phone_cases_black",
                    "Royrr_leather_phone_cases_brown",
                    "Royrr_leather_phone_cases_red",
                    "Royrr_leather_phone_cases_rustic_red",
                    "Royrr_leather_phone_cases_yellow_brown",
                    "RshoppelGluer_attic_lamp",
                    "RshoppelGluer_musical_box_1",
                    "RshoppelGluer_musical_box_2",
                    "M_Lexy_carriage_floor_lamp",
                    "M_Lexy_carriage_floor_lamp_1",
                    "Sgalna_clothing_cut_card_1",
                    "Sgalna_clothing_cut_card_2",
                    "Sgalna_clothing_cut_card_3",
                    "Silkem_phone_cases_noble_purple",
                    "Silkem_phone_cases_romantic_pink",
                    "Silkem_phone_cases_classic_blue",
                    "SnkeHom_magazine_box",
                    "snowburger_tea_box_1",
                    "snowburger_tea_box_2",
                    "snowburger_tea_box_3",
                    "snowburger_tea_box_4",
                    "styfeld_trolley_barrow_black",
                    "styfeld_trolley_barrow_white",
                    "Sullivsan_loose_leaf_walnut",
                    "Sullivsan_loose_leaf_ice_heart",
                    "Temperhahn_novelty_tablecloth_Joao_Felix",
                    "Temperhahn_pillow_blue",
                    "Temperhahn_pillow_red",
                    "Tlffeny_stationery_box",
                    "Val_melan_swiss_army_knife_white",
                    "Val_melan_swiss_army_knife_yellow",
                    "Val_melan_swiss_army_knife_red",
                    "VIOH_leather-covered_storage_box",
                    "VIOH_small_leather_suitcase",
                    "wall_background_stickers",
                    "Winnie_the_Pooh_heaven_display_sign",
                    "Wooden_stationery_box_brown",
                    "XIVulon_hsiang_display_box_gold",
                    "XIVulon_hsiang_display_box_rendez_vous",
                    "Zqtt_pizza_case_blue",
                    "Zqtt_pizza_case_red"
                });
            }
        }

        /// <summary>
        /// This tier has four entries, so hasBrandD makes at most four substring checks per brand
        /// card.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> brandListD
        {
            get
            {
                // Rebuilt on every read, like the larger lists, although it is small.
                return ListModule.OfArray(new string [] 
                {
                    "Ballely_modular_lounge_combination_area_rug_green",
                    "Balenciugi_icon_combination_carpet_red",
                    "Balenciugi_icon_combination_carpet_blue",
                    "Balenciugi_icon_combination_carpet_purple"
                });
            }
        }

        /// <summary>
        /// Level lists are used with isLevel, which needs a card id equal to an entry, not just
        /// containing it. "Colebor_shelf_black_4" therefore matches only that exact id and never a
        /// longer id built on it.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> level5
        {
            get
            {
                // isLevel does not look at category, so any card with one of these ids counts,
                // brand card or not.
                return ListModule.OfArray(new string []
                {
                "Baccara_lazy_susan_box",
                "Baccara_magazine_hanger_high_hat",
                "Baccara_desk_cards",
                "Baccgara_lazy_susan_box_Etoulle",
                "Cariler_sample_box",
                "Cariler_LASSOCHERS_storage_box",
                "Caralfle_comb_box",
                "Chandher_Vianna_pillow_pink",
                "Chandher_Vianna_pillow_blue",
                "Colebor_shelf_black_4",
                "Colebor_shelf_black_3",
                "christhue_plate_decoration_1",
                "Dgiol_jewel_box_black",
                "Dgiol_jewel_box_brown",
                "Diformie_storage_box_white_1",
                "Diformie_storage_box_white_2",
                "Diformie_storage_box_white_3",
                "Diformie_storage_box_white_4",
                "Gild_real_estate_cut_staff_printed_cardboard_boxes_high_handle_oil_paper_handle_1",
                "Givencrilly_long_storage_box",
                "Givencrilly_long_rosewood_box",
                "Givencrilly_tall_milk-white_drawer",
                "Grratman_woven_organizer_multi-color_grid",
                "Grratman_woven_organizer_black_grid",
                "Grraltar_plastic_printing_pace_film",
                "Hanes_Gause_portable_easy_camp_bench",
                "Hdemar_phone_holder_copper",
                "Hdemar_phone_holder_iron",
                "Jean-Born_storage_box_moss_green",
                "Jean-Born_storage_box_powder_pink",
                "Jean-Born_storage_box_white",
                "Jean_Valgean_shopping_bag",
                "V_Jhone_stool_1",
                "V_Jhone_stool_2",
                "Jumeri_cut_staff_Sweet_little_glove_i_box_black_and_white",
                "Jumeri_cut_staff_Sweet_little_glove_i_box_white_and_black",
                "Jumeri_cut_staff_Sweet_little_glove_i_box_dark_red",
                "Jumeri_cut_staff_Sweet_little_glove_i_box_yellow",
                "Koller_cut_staff_floor_carpet_beige",
                "Koller_cut_staff_floor_carpet_kiwi_green",
                "Koller_cut_staff_floor_carpet_gray",
                "Loebe_square_lunch_box_blue_3",
                "Loebe_square_lunch_box_yellow_3",
                "Louis_bealliant_watch_jewelry_showcase",
                "Lovieve_wooden_horse_red",
                "Lovieve_wooden_horse_pink",
                "Make-up_case_LV_floor_lamp",
                "Nikax_lion_head_shelf",
                "Pawnshop_colour_metal_storage_box_1",
                "Pawnshop_colour_metal_storage_box_2",
                "Pawnshop_colour_metal_storage_box_3",
                "Pawnshop_colour_metal_storage_box_4",
                "Pawnshop_colour_metal_storage_box_5",
                "Pawnshop_colour_metal_storage_box_6",
                "Propt_money_box",
                "Porowat_cardboard_box_white",
                "Reebokt_storage_phone_box",
                "Reth_Dach_phone_holder_metal_basket",
                "Reth_Dach_phone_holder_plastic_table",
                "Ruslsell_makeup_storage_box",
                "Sagenlt_e_decorative_box_printing_desert",
                "Sagenlt_e_decorative_box_printing_desert_smalleye",
                "Sgalna_bodyshapers",
                "Skrlnt_storage_box_black",
                "Skrlnt_storage_box_brown",
                "Temperhahn_plastic_fruit_box",
                "Temperhahn_plastic_two-layer_box",
                "Timltooy_storage_box_American",
                "Valligar_hanger_box_oil_print_white_floral",
                "WhuVghton_packing_auxiliary_box",
                "Winbiz_box_pink",
                "Winbiz_box_purple",
                "Winbiz_box_white",
                "Yosmahn_soft_storage_box_polka_dot",
                "Yosmahn_soft_storage_box_leaf",
                "Yosmahn_soft_storage_box_dinosaur"
                });
            }
        }

        /// <summary>
        /// Built anew on each read. isLevel(level6, item) compares each card against the entries
        /// until one is equal, so the work grows with the number of cards times the number of
        /// entries.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> level6
        {
            get
            {
                // The match is ordinal, so "dust_cover" matches only that lowercase id and not
                // "Dust_cover".
                return ListModule.OfArray(new string [] 
                {
                "Cariler_rattan_packaging_storage_box",
                "Carter_brothers_industrial_style_shelf",
                "Dgiol_rattan_hanger_case-piglet",
                "dust_cover",
                "Fordon_cut_staff_rectangular_single-layer_travel_suitcase_gray",
                "Fordon_cut_staff_rectangular_single-layer_travel_suitcase_light_yellow",
                "Gentlemon_suitcase_1",
                "Gentlemon_suitcase_2",
                "Graharg_pillow_1",
                "Graharg_pillow_2",
                "Guchhiju_bamboo_weaving_storage_box_1",
                "Guchhiju_bamboo_weaving_storage_box_2",
                "Grraltar_storage_box_black",
                "Grraltar_storage_box_white_with_black_background",
                "Hulrlyde_perforated_shoebox_white",
                "Jajn_lettering_cut_staff_industrial_shelf_1",
                "Jajn_lettering_cut_staff_industrial_shelf_2",
                "Jianost_serving_tray",
                "Koller_cut_staff_coat_rail_for_living_room_iron_base_black",
                "Koller_cut_staff_coat_rail_for_living_room_iron_base_gold",
                "Louis_bealliant_watch_display_showcase",
                "Mondorcjj_storage_orange_boxes",
                "Mondorcjj_storage_orchid_boxes",
                "Mondorcjj_storage_mini_cylinder_hat_box_beige",
                "Mondorcjj_storage_mini_cylinder_hat_box_blue",
                "Mondorcjj_storage_mini_cylinder_hat_box_powder_red",
                "old_Emosoff_cosmetics_white_box",
                "Pawnshop_colour_brand_storage_box",
                "Raiymond_earthen_artware_box_clove",
                "Reth_Dach_colour_plastic_tray_1",
                "Reth_Dach_colour_plastic_tray_2",
                "Ruslsell_receive_case",
                "saintlqhn_plastic_short_square_storage_case",
                "Sandrann_T-shirt_paper_bag",
                "Val-man_art_type_sequin_handbag",
                "Whaix_sample_bag",
                "Winbiz_shopping_bag",
                "Winbiz_storage_baskets",
                "Yosmahn_aluminium_drink_stand_1",
                "Yosmahn_aluminium_drink_stand_2",
                "WhuVghton_storage_box"
                });
            }
        }

        /// <summary>
        /// Because matching is exact, each variant id needs its own entry.
        /// "Ruslsell_makeup_storage_box_with_mirror_1" and "..._2" are listed here, while "..._3"
        /// appears in level8, so a card with the "_3" id satisfies level8 but not level7.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> level7
        {
            get
            {
                return ListModule.OfArray(new string [] 
                {
                "Arguez_roller_bar_cart_caster_diameter_under_10cm_square_tube_sliver",
            "Arguez_roller_desktop_tablet_stand_black",
            "Auzirls_chain_strip",
            "Cariler_electric_storage_cabinet",
            "Caralfle_jewelry_stand",
            "Ceptor_storage_box_principal",
            "Chorabe_s_canvas_duffel_bag_box",
            "Colebor_solid_wood_shelf",
            "Colebor_storage_box",
            "Dgiol_storage_rack_black_net",
            "Dgiol_storage_rack_black_triangle",
            "Dgiol_storage_rack_white_net",
            "Diformie_storage_box",
            "Fineurg_portable_storage_box",
            "Furble_small_suitcase",
            "Givencrilly_mini_box",
            "Givencrilly_upright_stand",
            "Graharg_food_sealed_storage_box",
            "Gunnar_photo_shelf",
            "Guillia_metal_shelf",
            "Handio_automatic_MCU_storage_machine",
            "Hdemar_wall_shelf",
            "Jean-Born_storage_box_mist_blue",
            "Jean-Born_storage_box_white_gold",
            "Jean_Valgean_file_box",
            "King_1_pull_type_six-drawer_box",
            "King_2_large_capacity_17-drawer_dresser",
            "Larcoy_electric_pencil_sharpener_rose_gold",
            "Larcoy_electric_pencil_sharpener_sliver",
            "LWlis_adjustable_height_phone_holder_black",
            "LWlis_adjustable_height_phone_holder_red",
            "Maltterse_artistic_shelf_black",
            "Maltterse_artistic_shelf_white",
            "Mandong_storage_carriage_black",
            "Mandong_storage_carriage_white",
            "mingod_fruit_base_1",
            "mingod_fruit_basee_2",
            "Mondorcjj_storage_cabinet_olive_green",
            "Mondorcjj_storage_cabinet_deep_coffee",
            "Mondorcjj_storage_cabinet_navy_blue",
            "Monpaorg_high_decorative_rack",
            "Ostlin-Leffare_replaceable_data_cord",
            "Pawnshop_storage_four-sectioned_stacker",
            "Pickgalla_artistic_pendant_lamp",
            "Quaggeran_collection_of_feeding_bottles",
            "Raondan_toolbox",
            "Raymond_storage_box",
            "RC_craft_holiday_home_ceramics_shelf",
            "Reth_Dach_studio_cabinet",
            "Reth_Dach_studio_cabinet_with_lock",
            "Roynece_artistic_shelf",
            "Royrr_shelf",
            "Ruslsell_makeup_storage_box_with_mirror_1",
            "Ruslsell_makeup_storage_box_with_mirror_2",
            "Serphlip_large_capacity_storage_box_Walden",
            "Serphlip_large_capacity_storage_box_Tranquillity",
            "Silkem_wildlife_watch_display_stand_crocodile",
            "Silkem_wildlife_watch_display_stand_dinosaurs",
            "Silkem_drink_storage_box",
            "Soriglpsk_artistic_shelf_dark_brown",
            "Soriglpsk_artistic_shelf_white",
            "Sticch_tire",
            "windens_storage_box",
            "Winath_mini_iron_storage_board",
            "WhuVghton_baby_shoe_shelf",
            "Yosmahn_louver_storage_box"
            });
            }
        }

        /// <summary>
        /// Entries are compared with string Equals, which is ordinal and case-sensitive.
        /// "Minebac_Mean_milk_storage_box" here does not equal an id that spells "mean" in
        /// lowercase.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> level8
        {
            get
            {
                return ListModule.OfArray(new string []
                {
                    "Arguez_rivetter_cabinet_with_drawers",
                    "Arguez_rivetter_cabinet_without_drawers",
                    "Arguez_sample_cabinet",
                    "Cabinet_BV_hanger_storage_box",
                    "Cariler_big_stool",
                    "Colebor_wood_file_cabinet_1",
                    "Colebor_wood_file_cabinet_2",
                    "Dgiol_storage_racks",
                    "Diformie_auxiliary_operation_stool",
                    "Diformie_swivel_stool",
                    "Evirors_visitor_sign_holder",
                    "Gmucc_storage_box",
                    "Gmucc_wood_and_metal_images_stand",
                    "Gulemedo_batch_production_white_cabinet",
                    "Guillia_mini_desktop_shelf",
                    "Handio_book_display_table",
                    "Ilkes_high_glossy_shelf_black",
                    "Ilkes_high_glossy_shelf_white",
                    "Jaun_metal_coat_hanger",
                    "Jicki_storage_shelf_Jicki_sneaker_cake_brand",
                    "LeXJ_Service_center_rubber_brush_tool_box",
                    "LeXJ_Service_center_storage_box",
                    "Lutengo_acrylic_drawer",
                    "Maltterse_wall-mounted_wall_decoration",
                    "Maurit_Dysart_bookshelf",
                    "Minebac_Mean_milk_storage_box",
                    "Moneverka_storage_rack",
                    "Norechk_storage_cabinet",
                    "Norechk_storage_cabinet_with_drawing",
                    "Pawnshop_modern_storage_rack",
                    "Pawnshop_plastic_storage_box",
                    "Pickgalla_tissue_box",
                    "Plmunc_Kitchen_storage_stand_with_wheels",
                    "Queenr_storage_box",
                    "Ralph_Lulian_table",
                    "Ralph_Lulian_stool",
                    "Ralph_Lulian_home_storage_box",
                    "Reth_Dach_storage_case_women",
                    "Reth_Dach_aluminum_display_case_package",
                    "Ruslsell_makeup_storage_box_with_mirror_3",
                    "Ruslsell_makeup_storage_box_with_mirror_4",
                    "saintlqhn_desktop_file_cabinet_1",
                    "saintlqhn_desktop_file_cabinet_2",
                    "saintlqhn_desktop_file_cabinet_3",
                    "saintlqhn_sundry_storage_rack_1",
                    "saintlqhn_sundry_storage_rack_2",
                    "saintlqhn_sundry_storage_rack_3",
                    "saintlqhn_sundry_storage_rack_clapboard_ebony",
                    "saintlqhn_sundry_storage_rack_vertical_stripes_white",
                    "saintlqhn_wooden_retail_display_stand",
                    "saintlqhn_casual_wooden_stool_log_ebony",
                    "saintlqhn_casual_wooden_stool_snowflake_gold",
                    "saintlqhn_stool_for_home_bedroom_white",
                    "Ruslsell_makeup_storage_box_with_mirror_5",
                    "Ruslsell_makeup_storage_box_with_mirror_6",
                    "Sax_bag_triple_wallet",
                    "Sax_bag_double_wallet",
                    "Serphlip_storage_ark_drawer_without_a_lock",
                    "Serphlip_storage_ark_drawer",
                    "Siegenacis_scaled_wooden_stool",
                    "styfeld_file_cabinet",
                    "Tooga_small_filing_cabinet",
                    "Tooga_heavy_filing_cabinet",
                    "Ves_masy_storage_box",
                    "Winbiz_highlights_metal_storage_box",
                    "Winbiz_metal_storage_rack",
                    "Whisher_mirror_cart",
                    "Whisher_stool",
                    "XIVulon_hsiang_storage_box"
                });
            }
        }

        /// <summary>
        /// Follows the same rules as the other level lists: whole-id, case-sensitive equality
        /// through isLevel, with a fresh list on each read.
        /// </summary>
        public static Microsoft.FSharp.Collections.FSharpList<string> level10
        {
            get
            {
                return ListModule.OfArray(new string [] 
                {
                "Arguez_prop_storage_shelf",
                "Arguez_slide_rail_cabinet",
                "Ballely_slide_cut_stuff_mini_box_hanger_with_bear_children",
                "Barboy_AAAA_storage_cabinet_light_apricot",
                "Barboy_AAAA_storage_cabinet_white_mist",
                "Dgiol_storage_cabinet",
                "Dopheel_ABS_Plastic_Drawer_Six_gear_series_four_colors_1_purple",
                "Dopheel_ABS_Plastic_Drawer_Six_gear_series_four_colors_2_pink",
                "Dopheel_ABS_Plastic_Drawer_Six_gear_series_four_colors_3_green",
                "Dopheel_ABS_Plastic_Drawer_Six_gear_series_four_colors_4_yellow",
                "Dopheel_ABS_Plastic_Drawer_Four_sectional_drawer_series_four_colors_1_purple",
                "Dopheel_ABS_Plastic_Drawer_Four_sectional_drawer_series_four_colors_2_pink",
                "Dopheel_ABS_Plastic_Drawer_Four_sectional_drawer_series_four_colors_3_green",
                "Dopheel_ABS_Plastic_Drawer_Four_sectional_drawer_series_four_colors_4_yellow",
                "Hulrlyde_desktop_storage_box",
                "Jufbers_artistic_cabinet_1",
                "Jufbers_artistic_cabinet_2",
                "Louis_bealliant_file_drawer",
                "Malvin_storage",
                "Moiner_gold_power_safe_home_security_alarm",
                "Moiner_ebony_power_safe_home_security_alarm",
                "Queenr_artistic_white_high_cabinet_with_black_piano_surface",
                "saintlqhn_makeup_storage_box_with_mirror_starry_silver",
                "saintlqhn_makeup_storage_box_with_mirror_starry_gold",
                "saintlqhn_makeup_storage_box_with_mirror_starry_pink",
                "saintlqhn_minimalist_wall-mounted_mirror_box_starry_gold",
                "saintlqhn_minimalist_wall-mounted_mirror_box_starry_silver",
                "saintlqhn_minimalist_wall-mounted_mirror_box_starry_blue",
                "Whixper_portable_iron_art_signage_beach",
                "Whixper_portable_iron_art_signage_camping",
                "XIVulon_hsiang_jewellery_cabinet",
                "XIVulon_hsiang_cosmetic_cabinet"
                });
            }
        }

        /// <summary>
        /// Checks if item has a brand from a specified list
        /// </summary>
        public static bool hasBrand(Microsoft.FSharp.Collections.FSharpList<string> list, DomainTypes.Item item)
        {
            // For each card, the inner Exists tries the list's fragments in order. The outer
            // Exists stops at the first brand card for which any fragment is found. With cards
            // [condition "X", brand "Colebor_shelf_black_2_a"] and brandListA, the result is true
            // because the brand id contains the entry "Colebor_shelf_black_2".
            return ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card =>
            {
                // Only brand cards are tested. A card whose id contains a fragment but whose
                // category is something else does not count.
                if(string.Equals(card.category, "brand"))
                {
                    // The id is held in a local so that the inner lambda can close over it for
                    // every entry it tries.
                    var name = card.id;
                    // name.Contains(entry) searches for the entry inside the card id, ordinally
                    // and case-sensitively. An empty list makes the inner Exists false, so
                    // hasBrand then returns false. A null id on a brand card, or a null entry in
                    // list, makes Contains throw.
                    return ListModule.Exists(FSharpFunc<string, bool>.FromConverter(delegate (string arg00) { return name.Contains(arg00); }), list);
                }
                // Non-brand cards give false, which lets the outer Exists move on to the next
                // card.
                return false;
            }), item.cards);
        }

        /// <summary>
        /// Works like hasBrand with a single fragment: it returns true when some brand card's id
        /// contains brand. For example, isBrand("Ballely", item) is true when the item has a brand
        /// card with id "Ballely_bag_case-red".
        /// </summary>
        public static bool isBrand(string brand, DomainTypes.Item item)
        {
            return ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(card => {
                // The category is checked first, so ids on non-brand cards are never read.
                if(string.Equals(card.category, "brand"))
                {
                    // Unlike getBrand, this applies no "fakeBrand" exclusion. A brand card whose
                    // id contains both "fakeBrand" and brand still counts.
                    return card.id.Contains(brand);
                }
                return false;
            }), item.cards);
        }

        /// <summary>
        /// The delegate reads brandListAA each time it runs, so every call of the returned function
        /// rebuilds that list before scanning the cards.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasBrandAA
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    return ItemFunctions.hasBrand(brandListAA, item);
                });
            }
        }
        
        /// <summary>
        /// brandListA is rebuilt and scanned for each brand card on every call. An item with
        /// several brand cards costs cards times entries substring checks in the worst case.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasBrandA
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    return ItemFunctions.hasBrand(brandListA, item);
                });
            }
        }

        /// <summary>
        /// Applies the same test to brandListB. An item can pass this and another tier at once.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasBrandB
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    return ItemFunctions.hasBrand(brandListB, item);
                });
            }
        }

        /// <summary>
        /// Applies the same test to brandListC, rebuilding the list on each call of the returned
        /// function.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasBrandC
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    return ItemFunctions.hasBrand(brandListC, item);
                });
            }
        }

        /// <summary>
        /// Applies the same test to brandListD, which is short, so each brand card needs at most
        /// four Contains calls.
        /// </summary>
        public static FSharpFunc<DomainTypes.Item, bool> hasBrandD
        {
            get
            {
                return FSharpFunc<DomainTypes.Item, bool>.FromConverter(delegate (DomainTypes.Item item)
                {
                    return ItemFunctions.hasBrand(brandListD, item);
                });
            }
        }
        
        /// <summary>
        /// Returns true when some card's id equals any entry of list exactly, and ignores category.
        /// For list level5 and a card id "Colebor_shelf_black_3", Exists finds the equal entry and
        /// the result is true. A card id of just "Colebor_shelf_black" gives false.
        /// </summary>
        public static bool isLevel(Microsoft.FSharp.Collections.FSharpList<string> list, DomainTypes.Item item)
        {
            return ListModule.Exists(FSharpFunc<DomainTypes.Card, bool>.FromConverter(delegate (DomainTypes.Card card)
            {
                // card.id is fetched once per card and reused for every entry comparison.
                var objectArg = card.id;
                // objectArg.Equals(entry) is instance string equality, ordinal and case-sensitive.
                // A card with a null id throws NullReferenceException once the inner Exists
                // invokes this, which happens whenever list is not empty.
                return ListModule.Exists(FSharpFunc<string, bool>.FromConverter(delegate (string arg00) { return objectArg.Equals(arg00); }), list);
            }), item.cards);
        }

        /// <summary>
        /// Counts the Inven entries in il that InvenCategoryPredicate, built from c, accepts. An
        /// empty il gives 0.
        /// </summary>
        public static int countItemContainingCard(string c, Microsoft.FSharp.Collections.FSharpList<DomainTypes.Inven> il)
        {
            // Filter collects every accepted entry into a new list before any counting, so the
            // whole inventory is always walked.
            var itemsFound = Microsoft.FSharp.Collections.ListModule.Filter(new InvenCategoryPredicate(c), il);
            // Length walks the filtered list a second time to count it.
            return Microsoft.FSharp.Collections.ListModule.Length(itemsFound);
        }

        /// <summary>
        /// Decides whether one history entry, passed as its two halves, is a purchase of the item
        /// with the given id. The answer depends only on h_1 and id. h_0 is generic, so the day
        /// half of a (day, record) pair can be passed in whatever its type.
        /// </summary>
        public static bool isItemBoughtHistory<a>(string id, a h_0, DomainTypes.Record h_1)
        {
            // The two halves are put back into a tuple and read out again through Item2. The first
            // element takes no part in the decision.
            Tuple<a, DomainTypes.Record> tuple = new Tuple<a, DomainTypes.Record>(h_0, h_1);
            Tuple<a, DomainTypes.Record> tuple2 = tuple;
            // IsBought is true only for the Bought case of Record. Every other case skips the cast
            // and returns false below.
            if (tuple2.Item2.IsBought)
            {
                // The cast is guarded by IsBought, so it cannot fail for a record that reports
                // itself as Bought.
                DomainTypes.Record.Bought r = (DomainTypes.Record.Bought)tuple2.Item2;
                // r.item is the Bought payload, and that payload's own item field holds the
                // purchased item whose id is compared.
                DomainTypes.Bought b = r.item;

                // The id comparison is ordinal and case-sensitive, so a record for "A1" does not
                // match the id "a1". A null id matches only a bought item whose id is also null.
                return string.Equals(b.item.id, id);
            }

            // Records that are not purchases never match, whatever item they mention.
            return false;
        }

        /// <summary>
        /// Gets the day the item provided was bought
        /// </summary>
        public static Microsoft.FSharp.Core.FSharpOption<int> getBoughtDate(DomainTypes.Pawnshop p, DomainTypes.Item item)
        {
            // The history holds (day, record) pairs. The day is the int returned to the caller.
            Microsoft.FSharp.Core.FSharpOption<Tuple<int, DomainTypes.Record>> r;
            var idel = p.history;
            // Only the item's id is used, so two Item values with the same id are treated as the
            // same purchase.
            var id = item.id;
            // TryFind returns the first matching entry in list order. If the same label was bought
            // more than once, the day returned depends on how the history is ordered.
            r = Microsoft.FSharp.Collections.ListModule.TryFind(FSharpFunc<Tuple<int, DomainTypes.Record>, bool>.FromConverter(delegate (Tuple<int, DomainTypes.Record> tupledArg)
           {
               int b = tupledArg.Item1;
               DomainTypes.Record a = tupledArg.Item2;
               // The day goes in as the generic first argument and does not affect the answer,
               // while the record decides whether this entry is the purchase.
               return ItemFunctions.isItemBoughtHistory(id, b, a);
           }), idel);

            // F# represents None as null, so a null r means that no Bought record for this id was
            // found. That includes the case of an empty history.
            if (r != null)
            {
                // r.Value is the whole matching (day, record) tuple, and its Item1 is the day.
                var _r = r.Value;
                // The day is wrapped in a new Some of int. For a history of [(3, a non-Bought
                // record), (5, Bought of item X)] and item id X, TryFind skips day 3 and this
                // returns Some 5.
                return Microsoft.FSharp.Core.FSharpOption<int>.Some(_r.Item1);
            }

            // null is the None value of FSharpOption<int>, so F# callers see it as None in a
            // match.
            return null;
        }

        /// <summary>
        /// Takes the id directly instead of an Item, so a purchase day can be found when only the
        /// id string is at hand. Its results are the same as getBoughtDate for an item with that
        /// id.
        /// </summary>
        public static Microsoft.FSharp.Core.FSharpOption<int> getBoughtDateById(DomainTypes.Pawnshop p, string itemId)
        {
            Microsoft.FSharp.Core.FSharpOption<Tuple<int, DomainTypes.Record>> r;
            var idel = p.history;
            // The id is held in a local that the lambda below captures.
            var id = itemId;
            // The first match in history order wins, exactly as in getBoughtDate.
            r = Microsoft.FSharp.Collections.ListModule.TryFind(FSharpFunc<Tuple<int, DomainTypes.Record>, bool>.FromConverter(delegate (Tuple<int, DomainTypes.Record> tupledArg)
            {
                int b = tupledArg.Item1;
                DomainTypes.Record a = tupledArg.Item2;
                // Each (day, record) pair is split and judged by isItemBoughtHistory, and only the
                // record and the id decide the match.
                return ItemFunctions.isItemBoughtHistory(id, b, a);
            }), idel);
            // A null r means the option is None: no entry in p.history is a Bought record for
            // itemId.
            if (r != null)
            {
                var _r = r.Value;
                // Item1 of the matching tuple is the purchase day, returned as Some.
                return Microsoft.FSharp.Core.FSharpOption<int>.Some(_r.Item1);
            }

            return null; //NONE
        }
    }
}
