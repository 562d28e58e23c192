/*
 * Exposes seventy-five public read-only properties, each returning an FSharpFunc<double, double>
 * taken from the CardNN member of StartupCode.NoUmbrellasAllowed.GrayCards that has the same
 * position number. It also declares seventy-five nested sealed classes, each deriving from
 * GreenCards.AddConst and doing nothing beyond passing a double k to that base constructor. The
 * properties hold no state of their own: every read goes straight to the StartupCode member, so
 * there is no call order to keep here. Callers apply a card with Invoke. The class names mirror
 * the property names one for one and in the same order, though nothing in this class links a
 * property to its class.
 */
namespace VelmeRix.NoUmbrellasAllowed
{
    using Microsoft.FSharp.Core;

    /// <summary>
    /// The Module flag on CompilationMapping tells F# tooling and reflection to treat this static
    /// class as an F# module. F# code that opens GrayCards can then use gray_plant by bare name,
    /// while C# code must write GrayCards.gray_plant.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class GrayCards
    {
        /// <summary>
        /// The Value flag presents this getter to F# as a module-level value rather than a
        /// property. The getter is expression-bodied and has no backing field, so each read fetches
        /// Card01 anew. For x = 10.0, gray_plant.Invoke(10.0) returns whatever Card01 computes from
        /// 10.0; nothing is added, clamped or rounded on the way through.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_plant => StartupCode.NoUmbrellasAllowed.GrayCards.Card01;

        /// <summary>
        /// The number after Card is the property's position in this class, counted from 01. The
        /// mapping can be read off by position: the second property reads Card02, and the twelfth,
        /// gray_cup, reads Card12.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_clothes => StartupCode.NoUmbrellasAllowed.GrayCards.Card02;

        /// <summary>
        /// gray_bag_tutorial and gray_bag (Card09, further down) are separate cards with separate
        /// backing members. The shared prefix ties them together in no way, so changing what one
        /// returns leaves the other as it was.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bag_tutorial => StartupCode.NoUmbrellasAllowed.GrayCards.Card03;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_certificate => StartupCode.NoUmbrellasAllowed.GrayCards.Card04;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_prize => StartupCode.NoUmbrellasAllowed.GrayCards.Card05;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_plate => StartupCode.NoUmbrellasAllowed.GrayCards.Card06;

        /// <summary>
        /// The getter returns the member unchanged, so reading gray_chip never fails on its own
        /// account. If Card07 held null, the NullReferenceException would appear only later, at the
        /// point where a caller calls Invoke on the result.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_chip => StartupCode.NoUmbrellasAllowed.GrayCards.Card07;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_machine => StartupCode.NoUmbrellasAllowed.GrayCards.Card08;

        /// <summary>
        /// gray_bag reads Card09, not Card03. A caller that wants the tutorial variant must ask for
        /// gray_bag_tutorial by its full name.
        /// </summary>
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

        /// <summary>
        /// The property has no setter, so code here can't swap gray_cap for another function. What
        /// it returns changes only if Card14 itself does.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cap => StartupCode.NoUmbrellasAllowed.GrayCards.Card14;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_canned => StartupCode.NoUmbrellasAllowed.GrayCards.Card15;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_bracelet => StartupCode.NoUmbrellasAllowed.GrayCards.Card16;

        /// <summary>
        /// Cards compose by nesting calls. gray_ankle.Invoke(gray_badge.Invoke(x)) runs Card17
        /// first and then feeds its double result into Card19, so the order of the calls decides
        /// which card sees the raw input.
        /// </summary>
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

        /// <summary>
        /// C# code that needs a delegate instead of an FSharpFunc can use FSharpFunc&lt;double,
        /// double&gt;.ToConverter(gray_watch), which gives a Converter&lt;double, double&gt; that
        /// calls the same function.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_watch => StartupCode.NoUmbrellasAllowed.GrayCards.Card24;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_smartphone => StartupCode.NoUmbrellasAllowed.GrayCards.Card25;

        /// <summary>
        /// gray_console is the 26th property and reads Card26. The next property, gray_3dArt,
        /// carries a doc comment but still reads Card27, so the comment does not shift the
        /// numbering.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_console => StartupCode.NoUmbrellasAllowed.GrayCards.Card26;

        /// <summary>
        /// Names that start with a digit after the underscore, like gray_3dArt and gray_2dArt, GreenStone
        /// still valid identifiers here because the leading character is a letter. The casing of
        /// the names varies from card to card, and callers must match each name exactly as written.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_3dArt => StartupCode.NoUmbrellasAllowed.GrayCards.Card27;

        /// <summary>
        /// Numbering stays unbroken after gray_3dArt: gray_score is the 28th property and reads
        /// Card28.
        /// </summary>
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

        /// <summary>
        /// gray_ring and gray_earrings (Card34 and Card35) sit next to each other but share no
        /// state. Nothing here locks or caches, so reading them from several threads at once
        /// involves no more than reading the two backing members.
        /// </summary>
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
        /// gray_angbuilgu follows the same pattern as its neighbours and reads Card40. Callers must
        /// spell the name exactly as written, because nothing here offers aliases or
        /// case-insensitive lookup.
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
        /// Properties GreenStone independent of one another. Their order in this class affects only
        /// reflection enumeration order, not how a card behaves. Code that lists the cards by
        /// reflecting over these properties should not rely on that order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_umbrella => StartupCode.NoUmbrellasAllowed.GrayCards.Card45;

        /// <summary>
        /// gray_mealbox is the 46th property and reads Card46. The doc comment above gray_umbrella
        /// covers only that one property; it does not mark gray_umbrella as special in behaviour.
        /// </summary>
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

        /// <summary>
        /// Because the class is static, no instance of GrayCards exists or is needed. gray_chalk is
        /// reached as GrayCards.gray_chalk from C#, and as gray_chalk from F# code that has opened
        /// the module.
        /// </summary>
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

        /// <summary>
        /// gray_lolli reads Card61. The backing member names run as two digits, so sorting them as
        /// text, Card09 before Card10, gives the same order as the properties here.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_lolli => StartupCode.NoUmbrellasAllowed.GrayCards.Card61;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_pencilcase => StartupCode.NoUmbrellasAllowed.GrayCards.Card62;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_cheese => StartupCode.NoUmbrellasAllowed.GrayCards.Card63;

        /// <summary>
        /// FSharpFunc&lt;double, double&gt; is an abstract class from FSharp.Core. Callers can only
        /// Invoke gray_instrument or pass it on; they can't inspect what Card64 does from this
        /// property.
        /// </summary>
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

        /// <summary>
        /// gray_ai is the 70th property. Its class, GrayAi, sits at the same place in the class
        /// list below.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_ai => StartupCode.NoUmbrellasAllowed.GrayCards.Card70;

        /// <summary>
        /// gray_2dArt reads Card71, while the similarly named gray_3dArt reads Card27. The two are
        /// not neighbours in either the property list or the numbering.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_2dArt => StartupCode.NoUmbrellasAllowed.GrayCards.Card71;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_gizmo => StartupCode.NoUmbrellasAllowed.GrayCards.Card72;

        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_calendar => StartupCode.NoUmbrellasAllowed.GrayCards.Card73;

        /// <summary>
        /// gray_towel, reading Card74, is the second-to-last value. gray_toy after it closes the
        /// list at Card75, the highest number any property here reads.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_towel => StartupCode.NoUmbrellasAllowed.GrayCards.Card74;

        /// <summary>
        /// The input and output GreenStone both double, so NaN and infinities pass through to whatever the
        /// backing function does with them. Any rounding of a price to whole units must happen in
        /// the caller or in the backing function, not here.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static FSharpFunc<double, double> gray_toy => StartupCode.NoUmbrellasAllowed.GrayCards.Card75;

        /// <summary>
        /// GrayPlant adds nothing to GreenCards.AddConst: its only member is a constructor that
        /// hands k to the base constructor unchanged. An instance made with k = 2.5 therefore
        /// behaves exactly as AddConst built with 2.5 would. The class is internal and sealed, so
        /// only code in this assembly can construct it, and no type can derive from it.
        /// </summary>
        [System.Serializable] internal sealed class GrayPlant : GreenCards.AddConst { public GrayPlant(double k) : base(k) {} }
        /// <summary>
        /// Serializable is repeated on every class because SerializableAttribute is not inherited.
        /// A subclass without it is not marked serializable even when its base is, so runtime
        /// serialization of GrayClothes instances depends on this attribute being present on
        /// GrayClothes itself.
        /// </summary>
        [System.Serializable] internal sealed class GrayClothes : GreenCards.AddConst { public GrayClothes(double k) : base(k) {} }
        /// <summary>
        /// Any double is passed on as is, including 0, negative values, NaN and infinities, since
        /// the constructor checks nothing. For k = -1.0 the base receives -1.0.
        /// </summary>
        [System.Serializable] internal sealed class GrayBagTutorial : GreenCards.AddConst { public GrayBagTutorial(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCertificate : GreenCards.AddConst { public GrayCertificate(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPrize : GreenCards.AddConst { public GrayPrize(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPlate : GreenCards.AddConst { public GrayPlate(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayChip : GreenCards.AddConst { public GrayChip(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayMachine : GreenCards.AddConst { public GrayMachine(double k) : base(k) {} }
        /// <summary>
        /// GrayBag and GrayBagTutorial are distinct types. A type test for GrayBag does not match a
        /// GrayBagTutorial instance, even though both derive from the same base.
        /// </summary>
        [System.Serializable] internal sealed class GrayBag : GreenCards.AddConst { public GrayBag(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayGloves : GreenCards.AddConst { public GrayGloves(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayDiary : GreenCards.AddConst { public GrayDiary(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCup : GreenCards.AddConst { public GrayCup(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCat : GreenCards.AddConst { public GrayCat(double k) : base(k) {} }
        /// <summary>
        /// Nested in a static class, GrayCap is still an ordinary instance class. Inside this
        /// assembly it is named GrayCards.GrayCap and built with new, passing a single double.
        /// </summary>
        [System.Serializable] internal sealed class GrayCap : GreenCards.AddConst { public GrayCap(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCanned : GreenCards.AddConst { public GrayCanned(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayBracelet : GreenCards.AddConst { public GrayBracelet(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayBadge : GreenCards.AddConst { public GrayBadge(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayBaby : GreenCards.AddConst { public GrayBaby(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayAnkle : GreenCards.AddConst { public GrayAnkle(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayNewspaper : GreenCards.AddConst { public GrayNewspaper(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayDoll : GreenCards.AddConst { public GrayDoll(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayMoon : GreenCards.AddConst { public GrayMoon(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayShoulderbag : GreenCards.AddConst { public GrayShoulderbag(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayWatch : GreenCards.AddConst { public GrayWatch(double k) : base(k) {} }
        [System.Serializable] internal sealed class GraySmartphone : GreenCards.AddConst { public GraySmartphone(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayConsole : GreenCards.AddConst { public GrayConsole(double k) : base(k) {} }
        /// <summary>
        /// A C# identifier can't begin with a digit, which is why the class is Gray3dArt and the
        /// property gray_3dArt. Both keep a letter in front of the 3.
        /// </summary>
        [System.Serializable] internal sealed class Gray3dArt : GreenCards.AddConst { public Gray3dArt(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayScore : GreenCards.AddConst { public GrayScore(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPowder : GreenCards.AddConst { public GrayPowder(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayGame : GreenCards.AddConst { public GrayGame(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPaperbag : GreenCards.AddConst { public GrayPaperbag(double k) : base(k) {} }
        /// <summary>
        /// Each class has exactly one constructor, and it takes k. No parameterless constructor is
        /// declared, so code that creates GrayPost must always supply a value.
        /// </summary>
        [System.Serializable] internal sealed class GrayPost : GreenCards.AddConst { public GrayPost(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayTop : GreenCards.AddConst { public GrayTop(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayRing : GreenCards.AddConst { public GrayRing(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayEarrings : GreenCards.AddConst { public GrayEarrings(double k) : base(k) {} }
        [System.Serializable] internal sealed class GraySocks : GreenCards.AddConst { public GraySocks(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayShoes : GreenCards.AddConst { public GrayShoes(double k) : base(k) {} }
        [System.Serializable] internal sealed class GraySatchel : GreenCards.AddConst { public GraySatchel(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCutlery : GreenCards.AddConst { public GrayCutlery(double k) : base(k) {} }
        /// <summary>
        /// GrayAngbuilgu mirrors gray_angbuilgu in spelling apart from the prefix casing. Like
        /// every class here, its only member is the constructor.
        /// </summary>
        [System.Serializable] internal sealed class GrayAngbuilgu : GreenCards.AddConst { public GrayAngbuilgu(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayModelphone : GreenCards.AddConst { public GrayModelphone(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayWallet : GreenCards.AddConst { public GrayWallet(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayTotebag : GreenCards.AddConst { public GrayTotebag(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayNecklace : GreenCards.AddConst { public GrayNecklace(double k) : base(k) {} }
        /// <summary>
        /// These classes are internal while the properties above are public and typed as
        /// FSharpFunc&lt;double, double&gt;. Code outside the assembly never sees GrayUmbrella by
        /// name and can work with such a function only through the base type.
        /// </summary>
        [System.Serializable] internal sealed class GrayUmbrella : GreenCards.AddConst { public GrayUmbrella(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayMealbox : GreenCards.AddConst { public GrayMealbox(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayClutch : GreenCards.AddConst { public GrayClutch(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayBackpack : GreenCards.AddConst { public GrayBackpack(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayBriefcase : GreenCards.AddConst { public GrayBriefcase(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayBook : GreenCards.AddConst { public GrayBook(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayTennis : GreenCards.AddConst { public GrayTennis(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayChalk : GreenCards.AddConst { public GrayChalk(double k) : base(k) {} }
        /// <summary>
        /// Being sealed, GrayLobster can't be subclassed to change behaviour. Any change to what it
        /// does has to come from GreenCards.AddConst or from a new type.
        /// </summary>
        [System.Serializable] internal sealed class GrayLobster : GreenCards.AddConst { public GrayLobster(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayTie : GreenCards.AddConst { public GrayTie(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCookingtool : GreenCards.AddConst { public GrayCookingtool(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayDeco : GreenCards.AddConst { public GrayDeco(double k) : base(k) {} }
        [System.Serializable] internal sealed class GraySheet : GreenCards.AddConst { public GraySheet(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPerfume : GreenCards.AddConst { public GrayPerfume(double k) : base(k) {} }
        /// <summary>
        /// GrayIdcard's lowercase c in card matches gray_idcard. Code that maps property names to
        /// class names by upper-casing the first letter after the prefix would find this class.
        /// </summary>
        [System.Serializable] internal sealed class GrayIdcard : GreenCards.AddConst { public GrayIdcard(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayHoverboard : GreenCards.AddConst { public GrayHoverboard(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayLolli : GreenCards.AddConst { public GrayLolli(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPencilcase : GreenCards.AddConst { public GrayPencilcase(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCheese : GreenCards.AddConst { public GrayCheese(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayInstrument : GreenCards.AddConst { public GrayInstrument(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayGoggle : GreenCards.AddConst { public GrayGoggle(double k) : base(k) {} }
        /// <summary>
        /// Nothing in GrayDice overrides or hides a base member. A call on a GrayDice instance
        /// lands on whatever GreenCards.AddConst provides for that call.
        /// </summary>
        [System.Serializable] internal sealed class GrayDice : GreenCards.AddConst { public GrayDice(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCandle : GreenCards.AddConst { public GrayCandle(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPoster : GreenCards.AddConst { public GrayPoster(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayPearl : GreenCards.AddConst { public GrayPearl(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayAi : GreenCards.AddConst { public GrayAi(double k) : base(k) {} }
        /// <summary>
        /// Gray2dArt sits at position 71, matching gray_2dArt's Card71. The 3d and 2d classes keep
        /// the same distance apart as their properties.
        /// </summary>
        [System.Serializable] internal sealed class Gray2dArt : GreenCards.AddConst { public Gray2dArt(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayGizmo : GreenCards.AddConst { public GrayGizmo(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayCalendar : GreenCards.AddConst { public GrayCalendar(double k) : base(k) {} }
        [System.Serializable] internal sealed class GrayTowel : GreenCards.AddConst { public GrayTowel(double k) : base(k) {} }
        /// <summary>
        /// GrayToy closes the list of seventy-five classes, one for each property above and in the
        /// same order, each passing k straight to GreenCards.AddConst.
        /// </summary>
        [System.Serializable] internal sealed class GrayToy : GreenCards.AddConst { public GrayToy(double k) : base(k) {} }
    }
}
