/*
 * Builds, once per process, the item predicates and string lists that item filtering draws on, and
 * holds them in static read-only fields. The static constructor wraps each key string in its own
 * match type to get eight key-based predicates, assembles five brand-name lists, wraps four of
 * them in brand predicates, and builds five lists of "green_" tags. Each brand predicate takes its
 * list through the VelmeRix ItemFunctions type rather than from the local variables, so the list
 * assignments come first.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Item = VelmeRix.NoUmbrellasAllowed.DomainTypes.Item;

namespace StartupCode.NoUmbrellasAllowed
{
    static class ItemFunctions
    {
        /// <summary>
        /// Each of these eight predicates is a match object built around one fixed key string; how
        /// it tests an Item is decided by its own match type.
        /// </summary>
        internal static readonly FSharpFunc<Item,bool> conditionFilter;
        internal static readonly FSharpFunc<Item,bool> materialFilter;
        internal static readonly FSharpFunc<Item,bool> figureFilter;
        internal static readonly FSharpFunc<Item,bool> historyFilter;
        internal static readonly FSharpFunc<Item,bool> jewelFilter;
        internal static readonly FSharpFunc<Item,bool> fakeBrandTextFilter;
        internal static readonly FSharpFunc<Item,bool> artFilter;
        internal static readonly FSharpFunc<Item,bool> movementFilter;
        /// <summary>
        /// The brand names are split over five lists, A to E, with no name in more than one list.
        /// List E gets no predicate of its own here.
        /// </summary>
        internal static readonly FSharpList<string> brandListA;
        internal static readonly FSharpList<string> brandListB;
        internal static readonly FSharpList<string> brandListC;
        internal static readonly FSharpList<string> brandListD;
        internal static readonly FSharpList<string> brandListE;
        /// <summary>
        /// List A feeds two predicates, and lists B, C and D one each, so five predicates come from
        /// four lists.
        /// </summary>
        internal static readonly FSharpFunc<Item,bool> brandListAFilter;
        internal static readonly FSharpFunc<Item,bool> brandListATextFilter;
        internal static readonly FSharpFunc<Item,bool> brandListBFilter;
        internal static readonly FSharpFunc<Item,bool> brandListCFilter;
        internal static readonly FSharpFunc<Item,bool> brandListDFilter;
        /// <summary>
        /// The four green brand lists hold every name from brand lists A to E exactly once with
        /// "green_" in front, 23 tags in all, but grouped differently: green list A has 6, B has 9,
        /// C has 4 and D has 4. For example "oz" is in brand list A and "green_oz" is in green list
        /// D.
        /// </summary>
        internal static readonly FSharpList<string> greenBrandTagsA;
        internal static readonly FSharpList<string> greenArtTags;
        internal static readonly FSharpList<string> greenBrandTagsB;
        internal static readonly FSharpList<string> greenBrandTagsC;
        internal static readonly FSharpList<string> greenBrandTagsD;
        internal static int init;
        /// <summary>
        /// Runs once, before the first use of any static member. As all fields are readonly, this
        /// is the only place they are set. If it throws, later access to the type fails with a
        /// TypeInitializationException.
        /// </summary>
        static ItemFunctions()
        {
            var conditionKey = "condition";
              // The same steps repeat for each key: build the match object from the key string,
              // then store it in the matching field.
              var conditionMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.ConditionMatch(conditionKey);
            conditionFilter= conditionMatch;
            
            var materialKey = "material";
              var materialMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.MaterialMatch(materialKey);
            materialFilter = materialMatch;
            
            var figureKey = "figure";
              var figureMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.FigureMatch(figureKey);
            figureFilter = figureMatch;
            
            var historyKey = "history";
              var historyMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.HistoryMatch(historyKey);
            historyFilter = historyMatch;
            
            var jewelKey = "jewel";
              var jewelMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.JewelMatch(jewelKey);
            jewelFilter = jewelMatch;
            
            // Unlike the other seven keys, this one carries the "green_" prefix that the tag lists
            // below use.
            var fakeBrandTextKey = "green_fakeBrandText";
              var fakeBrandTextMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.FakeBrandTextMatch(fakeBrandTextKey);
            fakeBrandTextFilter = fakeBrandTextMatch;
            
            var artKey = "art";
              var artMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.ArtMatch(artKey);
            artFilter = artMatch;
            
            var movementKey = "movement";
              var movementMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.MovementMatch(movementKey);
            movementFilter = movementMatch;
            
            // Cons puts its first argument at the head, so the nested calls give the list in the
            // order written: async, oz, realbird, besch. A new name must be added as another Cons
            // wrapped around the Empty tail.
            var brandsA = FSharpList<string>.Cons("async", FSharpList<string>.Cons("oz", FSharpList<string>.Cons("realbird", FSharpList<string>.Cons("besch", FSharpList<string>.Empty))));
            brandListA= brandsA;
            
            var brandsB = FSharpList<string>.Cons("queen", FSharpList<string>.Cons("vertivo", FSharpList<string>.Cons("sas", FSharpList<string>.Cons("casualcat", FSharpList<string>.Cons("ben", FSharpList<string>.Empty)))));
            brandListB= brandsB;
            
            var brandsC = FSharpList<string>.Cons("melted", FSharpList<string>.Cons("gretel", FSharpList<string>.Cons("easyenough", FSharpList<string>.Cons("blike", FSharpList<string>.Cons("chirplight", FSharpList<string>.Cons("kitchenmu", FSharpList<string>.Cons("dramaticdil", FSharpList<string>.Empty)))))));
            brandListC= brandsC;
            
            var brandsD = FSharpList<string>.Cons("everbrown", FSharpList<string>.Cons("swoosh", FSharpList<string>.Cons("arcadexo", FSharpList<string>.Cons("duckling", FSharpList<string>.Cons("fxxx", FSharpList<string>.Empty)))));
            brandListD= brandsD;
            
            // Two names only, and no predicate below reads this list.
            var brandsE = FSharpList<string>.Cons("rivier", FSharpList<string>.Cons("fuzz", FSharpList<string>.Empty));
            brandListE= brandsE;
            
            // Each brand predicate is built only after all five lists above are assigned, so its
            // list is read already filled in.
            var listA = global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.brandListA;
              var brandAMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.BrandAMatch(listA);
            brandListAFilter= brandAMatch;
            
            // Both brand-A filters wrap the same list. One uses BrandAMatch and the other BrandATextMatch, so their
            // matching rules can differ while the brand names stay shared.
            var textListA = global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.brandListA;
              var brandATextMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.BrandATextMatch(textListA);
            brandListATextFilter= brandATextMatch;
            
            var listB = global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.brandListB;
              var brandBMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.BrandBMatch(listB);
            brandListBFilter= brandBMatch;
            
            var listC = global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.brandListC;
              var brandCMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.BrandCMatch(listC);
            brandListCFilter= brandCMatch;
            
            var listD = global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.brandListD;
              var brandDMatch = new global::VelmeRix.NoUmbrellasAllowed.ItemFunctions.BrandDMatch(listD);
            brandListDFilter= brandDMatch;
            
            // Tags are plain strings: a brand name with "green_" in front. Nothing here checks
            // that a tag matches a brand name, so a renamed brand needs its tag changed by hand.
            var greenBrandsA = FSharpList<string>.Cons("green_kitchenmu", FSharpList<string>.Cons("green_arcadexo", FSharpList<string>.Cons("green_fuzz", FSharpList<string>.Cons("green_everbrown", FSharpList<string>.Cons("green_fxxx", FSharpList<string>.Cons("green_easyenough", FSharpList<string>.Empty))))));
            greenBrandTagsA= greenBrandsA;
            
            // The art tags are the one green list not built from brand names; they pair with the
            // "art" key used for artFilter.
            var greenArt = FSharpList<string>.Cons("green_art_worst", FSharpList<string>.Cons("green_art_bad", FSharpList<string>.Cons("green_art_good", FSharpList<string>.Cons("green_art_artist", FSharpList<string>.Cons("green_art_best", FSharpList<string>.Cons("green_art_deceased", FSharpList<string>.Empty))))));
            greenArtTags= greenArt;
            
            var greenBrandsB = FSharpList<string>.Cons("green_casualcat", FSharpList<string>.Cons("green_duckling", FSharpList<string>.Cons("green_gretel", FSharpList<string>.Cons("green_vertivo", FSharpList<string>.Cons("green_rivier", FSharpList<string>.Cons("green_sas", FSharpList<string>.Cons("green_dramaticdil", FSharpList<string>.Cons("green_swoosh", FSharpList<string>.Cons("green_melted", FSharpList<string>.Empty)))))))));
            greenBrandTagsB= greenBrandsB;
            
            var greenBrandsC = FSharpList<string>.Cons("green_blike", FSharpList<string>.Cons("green_ben", FSharpList<string>.Cons("green_queen", FSharpList<string>.Cons("green_realbird", FSharpList<string>.Empty))));
            greenBrandTagsC= greenBrandsC;
            
            // Last assignment. At this point every readonly field except init has a value.
            var greenBrandsD = FSharpList<string>.Cons("green_async", FSharpList<string>.Cons("green_oz", FSharpList<string>.Cons("green_besch", FSharpList<string>.Cons("green_chirplight", FSharpList<string>.Empty))));
            greenBrandTagsD= greenBrandsD;
        }
    }
}
