/*
 * Builds a fixed table of seventy-five functions from double to double and exposes them as
 * internal static readonly fields of one static class. Each function is an object of a different
 * type from another namespace, constructed with a single numeric literal. The static constructor
 * is the only code that assigns these fields, and it fills them in numeric order. Code elsewhere
 * in the assembly reads a field and applies it through FSharpFunc's Invoke, passing one double and
 * getting one double back. No card is built from another card: each constructor call takes only
 * its own literal.
 */
using Microsoft.FSharp.Core;

namespace StartupCode.NoUmbrellasAllowed
{
    /// <summary>
    /// Holds no instance state and cannot be instantiated, being static. Its static fields are
    /// visible to any code in the same assembly, which can read a card without first creating or
    /// initialising anything.
    /// </summary>
    internal static class GrayCards
    {
        /// <summary>
        /// Each card field is readonly, so after the static constructor finishes it always refers
        /// to the same object. Readonly stops the field from being reassigned but does not stop the
        /// referenced object from changing its own state. The field number ties each card to one
        /// constructed type and literal; for example, Card40 refers to the object built below with
        /// 5000.
        /// </summary>
        internal static readonly FSharpFunc<double, double> Card01;
        internal static readonly FSharpFunc<double, double> Card02;
        internal static readonly FSharpFunc<double, double> Card03;
        internal static readonly FSharpFunc<double, double> Card04;
        internal static readonly FSharpFunc<double, double> Card05;
        internal static readonly FSharpFunc<double, double> Card06;
        internal static readonly FSharpFunc<double, double> Card07;
        internal static readonly FSharpFunc<double, double> Card08;
        internal static readonly FSharpFunc<double, double> Card09;
        internal static readonly FSharpFunc<double, double> Card10;
        internal static readonly FSharpFunc<double, double> Card11;
        internal static readonly FSharpFunc<double, double> Card12;
        internal static readonly FSharpFunc<double, double> Card13;
        internal static readonly FSharpFunc<double, double> Card14;
        internal static readonly FSharpFunc<double, double> Card15;
        internal static readonly FSharpFunc<double, double> Card16;
        internal static readonly FSharpFunc<double, double> Card17;
        internal static readonly FSharpFunc<double, double> Card18;
        internal static readonly FSharpFunc<double, double> Card19;
        internal static readonly FSharpFunc<double, double> Card20;
        internal static readonly FSharpFunc<double, double> Card21;
        internal static readonly FSharpFunc<double, double> Card22;
        internal static readonly FSharpFunc<double, double> Card23;
        internal static readonly FSharpFunc<double, double> Card24;
        internal static readonly FSharpFunc<double, double> Card25;
        internal static readonly FSharpFunc<double, double> Card26;
        internal static readonly FSharpFunc<double, double> Card27;
        internal static readonly FSharpFunc<double, double> Card28;
        internal static readonly FSharpFunc<double, double> Card29;
        internal static readonly FSharpFunc<double, double> Card30;
        internal static readonly FSharpFunc<double, double> Card31;
        internal static readonly FSharpFunc<double, double> Card32;
        internal static readonly FSharpFunc<double, double> Card33;
        internal static readonly FSharpFunc<double, double> Card34;
        internal static readonly FSharpFunc<double, double> Card35;
        internal static readonly FSharpFunc<double, double> Card36;
        internal static readonly FSharpFunc<double, double> Card37;
        internal static readonly FSharpFunc<double, double> Card38;
        internal static readonly FSharpFunc<double, double> Card39;
        internal static readonly FSharpFunc<double, double> Card40;
        internal static readonly FSharpFunc<double, double> Card41;
        internal static readonly FSharpFunc<double, double> Card42;
        internal static readonly FSharpFunc<double, double> Card43;
        internal static readonly FSharpFunc<double, double> Card44;
        internal static readonly FSharpFunc<double, double> Card45;
        internal static readonly FSharpFunc<double, double> Card46;
        internal static readonly FSharpFunc<double, double> Card47;
        internal static readonly FSharpFunc<double, double> Card48;
        internal static readonly FSharpFunc<double, double> Card49;
        internal static readonly FSharpFunc<double, double> Card50;
        internal static readonly FSharpFunc<double, double> Card51;
        internal static readonly FSharpFunc<double, double> Card52;
        internal static readonly FSharpFunc<double, double> Card53;
        internal static readonly FSharpFunc<double, double> Card54;
        internal static readonly FSharpFunc<double, double> Card55;
        internal static readonly FSharpFunc<double, double> Card56;
        internal static readonly FSharpFunc<double, double> Card57;
        internal static readonly FSharpFunc<double, double> Card58;
        internal static readonly FSharpFunc<double, double> Card59;
        internal static readonly FSharpFunc<double, double> Card60;
        internal static readonly FSharpFunc<double, double> Card61;
        internal static readonly FSharpFunc<double, double> Card62;
        internal static readonly FSharpFunc<double, double> Card63;
        internal static readonly FSharpFunc<double, double> Card64;
        internal static readonly FSharpFunc<double, double> Card65;
        internal static readonly FSharpFunc<double, double> Card66;
        internal static readonly FSharpFunc<double, double> Card67;
        internal static readonly FSharpFunc<double, double> Card68;
        internal static readonly FSharpFunc<double, double> Card69;
        internal static readonly FSharpFunc<double, double> Card70;
        internal static readonly FSharpFunc<double, double> Card71;
        internal static readonly FSharpFunc<double, double> Card72;
        internal static readonly FSharpFunc<double, double> Card73;
        internal static readonly FSharpFunc<double, double> Card74;
        internal static readonly FSharpFunc<double, double> Card75;
        /// <summary>
        /// Unlike the cards, this field is neither readonly nor set by the static constructor, so
        /// it starts at the default value 0.
        /// </summary>
        internal static int InitState;
        /// <summary>
        /// Because the constructor is written out explicitly, the runtime runs it exactly once,
        /// before the first access to any static member of the class, and blocks other threads
        /// until it has finished. If any card's constructor throws, the runtime raises a
        /// TypeInitializationException, and every later access to this class fails in the same way.
        /// A single failing card therefore makes every card unusable, not just the one that failed.
        /// </summary>
        static GrayCards()
        {
            // Each assignment uses new, so it either yields a non-null object or throws. A field
            // can only be left null if an earlier line throws before that field's line is reached.
            Card01 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPlant(65d);
            Card02 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayClothes(145d);
            // Card03 and Card09 are built from two separate types, with literals 200 and 100. A
            // card's behaviour comes from its type as well as from its number, so two cards can be
            // told apart by type even when their numbers match.
            Card03 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBagTutorial(200d);
            Card04 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCertificate(100d);
            Card05 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPrize(50d);
            Card06 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPlate(52d);
            Card07 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayChip(150d);
            Card08 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayMachine(400d);
            Card09 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBag(100d);
            Card10 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayGloves(40d);
            Card11 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayDiary(39d);
            Card12 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCup(29d);
            Card13 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCat(38d);
            Card14 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCap(35d);
            Card15 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCanned(45d);
            Card16 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBracelet(50d);
            // The literal 35 is shared by five cards (Card14, Card17, Card35, Card51 and Card52).
            // Likewise, 50 is shared by four cards, and 100 by five. Each of these cards still has
            // its own type, so code that compares only the numbers cannot tell these cards apart.
            Card17 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBadge(35d);
            Card18 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBaby(58d);
            Card19 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayAnkle(46d);
            Card20 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayNewspaper(29d);
            Card21 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayDoll(52d);
            Card22 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayMoon(387d);
            Card23 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayShoulderbag(300d);
            Card24 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayWatch(150d);
            Card25 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GraySmartphone(279d);
            Card26 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayConsole(92d);
            Card27 = new VelmeRix.NoUmbrellasAllowed.GrayCards.Gray3dArt(310d);
            Card28 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayScore(285d);
            Card29 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPowder(36d);
            Card30 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayGame(62d);
            // At 15, this is the smallest literal in the table. Every argument is a positive whole
            // number written as a double literal, and the range runs from 15 here up to 5000 for
            // Card40.
            Card31 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPaperbag(15d);
            Card32 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPost(73d);
            Card33 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayTop(24d);
            Card34 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayRing(50d);
            Card35 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayEarrings(35d);
            Card36 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GraySocks(48d);
            Card37 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayShoes(89d);
            Card38 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GraySatchel(100d);
            Card39 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCutlery(49d);
            // At 5000, this literal is five times the next largest value, 1000 for Card69, and far
            // above the rest, most of which lie below 400. Any code that totals or ranks the
            // cards' numbers will be dominated by this entry.
            Card40 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayAngbuilgu(5000d);
            Card41 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayModelphone(51d);
            Card42 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayWallet(100d);
            Card43 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayTotebag(150d);
            Card44 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayNecklace(60d);
            Card45 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayUmbrella(50d);
            Card46 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayMealbox(108d);
            Card47 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayClutch(100d);
            Card48 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBackpack(70d);
            Card49 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBriefcase(160d);
            Card50 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayBook(53d);
            Card51 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayTennis(35d);
            Card52 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayChalk(35d);
            Card53 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayLobster(280d);
            Card54 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayTie(80d);
            Card55 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCookingtool(45d);
            Card56 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayDeco(48d);
            Card57 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GraySheet(23d);
            Card58 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPerfume(42d);
            Card59 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayIdcard(80d);
            Card60 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayHoverboard(200d);
            Card61 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayLolli(22d);
            Card62 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPencilcase(27d);
            Card63 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCheese(54d);
            Card64 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayInstrument(129d);
            Card65 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayGoggle(79d);
            Card66 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayDice(53d);
            Card67 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCandle(32d);
            Card68 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPoster(56d);
            // With 1000, this is the second largest literal; only Card40 passes a larger one.
            Card69 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayPearl(1000d);
            Card70 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayAi(64d);
            Card71 = new VelmeRix.NoUmbrellasAllowed.GrayCards.Gray2dArt(300d);
            Card72 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayGizmo(86d);
            Card73 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayCalendar(109d);
            Card74 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayTowel(149d);
            // This is the last assignment. Once the static constructor returns without an
            // exception, all seventy-five card fields hold non-null objects, and they keep those
            // objects for the life of the application domain.
            Card75 = new VelmeRix.NoUmbrellasAllowed.GrayCards.GrayToy(207d);
        }
    }
}
