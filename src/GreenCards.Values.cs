/*
 * Builds a fixed table of 101 pricing steps, each a double-to-double F# function object that pairs
 * one constant with a shared call to Card.add. The static constructor fills every CardN field
 * once, on the first touch of the class, by constructing one sealed subclass of AddConst with that
 * card's constant. No subclass adds members, so all cards run the same Invoke and differ only in k
 * and in their runtime type. Callers read a CardN field and invoke it with a price. Nothing shown
 * writes a field after type initialization.
 */
using FSharp.Data;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed {
  public static partial class GreenCards {
    /// <summary>
    /// Card1 through Card5 are the first five of the twenty cards whose constant is zero. The
    /// attribute on each field hides it from debugger variable windows, so while debugging you see
    /// a card's amount by inspecting the k field of the object it holds, not by expanding this
    /// class.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card3;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card4;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card5;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card6;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card7;
    /// <summary>
    /// Card8 receives 2850, the largest constant in the table, and Card31 at 2550 is next. The
    /// field is declared as FSharpFunc&lt;double,double&gt;, not AddConst, so code reading it
    /// reaches the constant only through Invoke, or through a cast.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card8;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card9;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card10;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card11;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card12;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card13;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card14;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card15;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card16;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card17;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card18;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card19;
    /// <summary>
    /// Card6, Card19, Card20, Card55, Card59, Card78, Card80 and Card91 all receive 200. Cards 9,
    /// 42, 54, 56, 83, 85, 92 and 95 all receive 50, so these two values tie as the most common
    /// non-zero constants. Cards that share a value can be told apart only by reference or by
    /// runtime type, never by k.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card20;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card21;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card22;
    /// <summary>
    /// Card23 is the first card in table order with a negative constant, -20. Negative amounts need
    /// no separate type or flag, because the sign lives in the double that the constructor stores.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card23;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card24;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card25;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card26;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card27;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card28;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card29;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card30;
    /// <summary>
    /// At 2550, Card31 is one of only three cards above 1500; the others are Card8 at 2850 and
    /// Card17 at 1650. Card38 and Card100 equal 1500 exactly.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card31;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card32;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card33;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card34;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card35;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card36;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card37;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card38;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card39;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card40;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card41;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card42;
    /// <summary>
    /// Card43 receives -250, the most negative constant. Fifteen cards get a negative amount,
    /// ranging from -250 here to -5 for Card74, and every one of them goes through the same Invoke
    /// path as the positive cards.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card43;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card44;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card45;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card46;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card47;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card48;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card49;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card50;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card51;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card52;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card53;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card54;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card55;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card56;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card57;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card58;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card59;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card60;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card61;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card62;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card63;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card64;
    /// <summary>
    /// Card65 is one of five cards at -50, with Card48, Card52, Card63 and Card68, which makes -50
    /// the most repeated negative value in the table.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card65;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card66;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card67;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card68;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card69;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card70;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card71;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card72;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card73;
    /// <summary>
    /// Card74 is the only card at -5. Its sign is carried in k itself, so Invoke passes -5 to
    /// Card.add as it is and does not switch to a different operation for negative cards.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card74;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card75;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card76;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card77;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card78;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card79;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card80;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card81;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card82;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card83;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card84;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card85;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card86;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card87;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card88;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card89;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card90;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card91;
    /// <summary>
    /// Card92 through Card101 close the table with ten positive constants, from 15 for Card93 up to
    /// 1500 for Card100. None of them is zero or negative.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card92;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card93;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card94;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card95;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card96;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card97;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card98;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card99;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card100;
    /// <summary>
    /// Card101 is the last field and gets the last assignment in the static constructor. Adding a
    /// card needs three matching edits: a field here, a sealed subclass below, and an assignment in
    /// the static constructor. A static readonly field that is never assigned stays null, and
    /// invoking it would throw NullReferenceException.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card101;
    /// <summary>
    /// Runs once per GreenArtWorst domain, before the first read of any CardN field. The runtime locks type
    /// initialization, so concurrent first callers wait and then all see the same instances. If any
    /// constructor below throws, the error surfaces as a TypeInitializationException on every later
    /// access to this class, not just the first.
    /// </summary>
    static GreenCards() {
      // Each assignment creates a new object, so no two fields share an instance, even when their
      // constants match. No constructor here reads another CardN field, so reordering these lines
      // changes no value. Keep table order anyway, because the subclass declarations below follow
      // it card for card.
      Card1 = new GreenFakeBrandJewel(0d);
      Card2 = new GreenFakeBrandMaterial(0d);
      Card3 = new GreenFakeBrandSign(0d);
      Card4 = new GreenFakeBrandText(0d);
      // Card1 to Card5 all receive 0d, like fifteen more cards further down. They are built the
      // same way as every other card, so invoking one still calls Card.add, with a k of 0, instead
      // of skipping the call.
      Card5 = new GreenFakeBrandYear(0d);
      // Most amounts here GreenStone whole positive numbers; the largest in the table is 2850d for Card8.
      // Keep the d suffix so the literal stays a double and matches the constructor signature
      // without conversion.
      Card6 = new GreenArcadexoHeist(200d);
      Card7 = new GreenBeschCheap(550d);
      Card8 = new GreenBeschWithOz(2850d);
      Card9 = new GreenBlikeSelf(50d);
      Card10 = new GreenChirpWithBen(300d);
      // Card11 gets 0d between Card10 at 300 and Card12 at 1450. The table is neither sorted by
      // value nor grouped by sign, so position says nothing about the amount.
      Card11 = new GreenFakeBrand(0d);
      Card12 = new GreenSasWithCC(1450d);
      Card13 = new GreenSwooshBefore(350d);
      Card14 = new GreenArcadexo(30d);
      Card15 = new GreenAsync(1350d);
      Card16 = new GreenBen(320d);
      Card17 = new GreenBesch(1650d);
      Card18 = new GreenBlike(150d);
      Card19 = new GreenBrandASample(200d);
      Card20 = new GreenCasualcat(200d);
      Card21 = new GreenChirplight(210d);
      Card22 = new GreenDramaticdil(100d);
      // Worked example: invoking Card23 with a price of 100 passes -20 and 100 to Card.add, in
      // that order. Every card uses this argument order, with the constant first and the price
      // second.
      Card23 = new GreenDuckling(-20d);
      Card24 = new GreenEasyenough(80d);
      Card25 = new GreenEverbrown(-30d);
      Card26 = new GreenFuzz(-120d);
      Card27 = new GreenFxxx(-40d);
      Card28 = new GreenGretel(40d);
      Card29 = new GreenKitchenmu(20d);
      Card30 = new GreenMelted(30d);
      Card31 = new GreenOz(2550d);
      Card32 = new GreenQueen(1300d);
      Card33 = new GreenRealbird(900d);
      Card34 = new GreenRivier(-90d);
      Card35 = new GreenSas(1150d);
      Card36 = new GreenSwoosh(-70d);
      Card37 = new GreenVertivo(500d);
      // Card38 and Card100 both get 1500 but through different subclasses, GreenArtDeceased and
      // GreenTaaffeite. GetType comparisons therefore tell them apart, while Card.add receives the
      // same k from both.
      Card38 = new GreenArtDeceased(1500d);
      Card39 = new GreenArtArtist(150d);
      // Card40 through Card43 alternate signs over four consecutive lines: -200, 300, 50, -250.
      // Only this literal decides a card's sign; its subclass has no say in it.
      Card40 = new GreenArtBad(-200d);
      Card41 = new GreenArtBest(300d);
      Card42 = new GreenArtGood(50d);
      Card43 = new GreenArtWorst(-250d);
      Card44 = new GreenGoodmovement(-120d);
      Card45 = new Green24kGold(500d);
      Card46 = new GreenAluminum(30d);
      Card47 = new GreenAsyncLab(1000d);
      Card48 = new GreenAsyncLogo(-50d);
      Card49 = new GreenAsyncPremium(100d);
      // Card50 receives 0d, and so do Card57 and Card60 through Card62 a few lines below. A zero
      // card still holds its own instance and type, so removing one would leave its field null
      // rather than neutral.
      Card50 = new GreenBasemetal(0d);
      Card51 = new GreenBbsteel(100d);
      Card52 = new GreenBenEasy(-50d);
      Card53 = new GreenBenGolden(450d);
      Card54 = new GreenBenLegendary(50d);
      Card55 = new GreenBeschBscplatinum(200d);
      Card56 = new GreenBeschCowhide(50d);
      Card57 = new GreenCanvas(0d);
      Card58 = new GreenCasualcatHorse(300d);
      Card59 = new GreenCasualcatLab(200d);
      Card60 = new GreenCasualcatLeather(0d);
      Card61 = new GreenClay(0d);
      Card62 = new GreenCotton(0d);
      // Card63 to Card65 run -50, 60, -50, which shows again that neighbouring cards need not
      // share a sign or a magnitude.
      Card63 = new GreenDramaticdilFake(-50d);
      Card64 = new GreenDramaticdilLab(60d);
      Card65 = new GreenDramaticdilPvc(-50d);
      Card66 = new GreenEasyenoughMilitary(100d);
      Card67 = new GreenEasyenoughPremium(20d);
      Card68 = new GreenEasyenoughPvc(-50d);
      Card69 = new GreenEverbrownWikatanus(0d);
      Card70 = new GreenFauxleather(0d);
      Card71 = new GreenFuzzCarbon(20d);
      Card72 = new GreenFxxxEco(65d);
      Card73 = new GreenFxxxFabric(0d);
      // -5d and the three 5d cards after it GreenStone the smallest non-zero magnitudes in the table.
      // They GreenStone kept as exact literals, and doubles represent these integers exactly, so no
      // rounding enters at construction.
      Card74 = new GreenFxxxPvc(-5d);
      Card75 = new GreenGlass(5d);
      Card76 = new GreenPaper(5d);
      Card77 = new GreenPlastic(5d);
      // Card78 and Card80 both get 200 with Card79 at 0d between them. Each of the three still
      // gets its own subclass instance.
      Card78 = new GreenPlatinium(200d);
      Card79 = new GreenPvc(0d);
      Card80 = new GreenSassteel(200d);
      Card81 = new GreenSilicone(0d);
      Card82 = new GreenSilver(70d);
      Card83 = new GreenStainlesssteel(50d);
      Card84 = new GreenStone(0d);
      Card85 = new GreenSurgical(50d);
      Card86 = new GreenVelvet(65d);
      Card87 = new GreenVertivoVtvsteel(0d);
      Card88 = new GreenWax(0d);
      Card89 = new GreenWhitegold(350d);
      Card90 = new GreenWood(0d);
      // Card91 is the last of the eight cards at 200. Changing the value here affects this field
      // alone, because every assignment builds its own object and no constant is shared through a
      // named value.
      Card91 = new GreenYellowgold(200d);
      Card92 = new GreenAmethyst(50d);
      Card93 = new GreenCubic(15d);
      Card94 = new GreenEmerald(1000d);
      Card95 = new GreenGarnet(50d);
      Card96 = new GreenGrandidierite(1200d);
      Card97 = new GreenPearl(60d);
      Card98 = new GreenQuartz(30d);
      Card99 = new GreenRuby(800d);
      // Card100 matches the 1500 of Card38. Only Card8, Card31 and Card17 are higher anywhere in
      // the table.
      Card100 = new GreenTaaffeite(1500d);
      // This is the final assignment. The constructors above only store k, so once this line
      // completes every CardN field holds a non-null AddConst subclass instance.
      Card101 = new GreenTopaz(40d);
    }
    /// <summary>
    /// Closure for one green or gray card: the estimate step adds the card's constant to the price.
    /// </summary>
    [System.Serializable]
    internal class AddConst : FSharpFunc<double,double> {
      /// <summary>
      /// k is the only state a card has. readonly limits writes to the constructor, and no subclass
      /// declares another field, so a card's behaviour cannot change once it is constructed.
      /// Serialization of a card carries this value.
      /// </summary>
      internal readonly double k;
      /// <summary>
      /// The base constructor is internal, while each subclass exposes a public one. Every subclass
      /// is internal, so none of them can be constructed outside the assembly. No range check is
      /// made, so any double, including NaN or an infinity, is stored as given.
      /// </summary>
      internal AddConst(double k) { this.k = k; }
      /// <summary>
      /// This override is the entry point for F# function application on a card. Invoking Card8
      /// with a price of 1000 passes 2850 and 1000 to Card.add, with the constant first, and
      /// returns its result unchanged. The price is forwarded without any check.
      /// </summary>
      public override double Invoke(double price) => Card.add(k, price);
    }
    /// <summary>
    /// Each subclass adds only a constructor that forwards k to AddConst, so a change to card
    /// behaviour belongs in AddConst.Invoke and reaches all 101 cards at once. Every subclass
    /// repeats the Serializable attribute because SerializableAttribute is not inherited by derived
    /// classes.
    /// </summary>
    [System.Serializable] internal sealed class GreenFakeBrandJewel : AddConst { public GreenFakeBrandJewel(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFakeBrandMaterial : AddConst { public GreenFakeBrandMaterial(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFakeBrandSign : AddConst { public GreenFakeBrandSign(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFakeBrandText : AddConst { public GreenFakeBrandText(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFakeBrandYear : AddConst { public GreenFakeBrandYear(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenArcadexoHeist : AddConst { public GreenArcadexoHeist(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBeschCheap : AddConst { public GreenBeschCheap(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBeschWithOz : AddConst { public GreenBeschWithOz(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBlikeSelf : AddConst { public GreenBlikeSelf(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenChirpWithBen : AddConst { public GreenChirpWithBen(double k) : base(k) {} }
    /// <summary>
    /// Subclasses are declared in the same order as the assignments above. The one on this line
    /// backs Card11, and in general the declaration at position N in this list backs CardN.
    /// </summary>
    [System.Serializable] internal sealed class GreenFakeBrand : AddConst { public GreenFakeBrand(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSasWithCC : AddConst { public GreenSasWithCC(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSwooshBefore : AddConst { public GreenSwooshBefore(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenArcadexo : AddConst { public GreenArcadexo(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenAsync : AddConst { public GreenAsync(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBen : AddConst { public GreenBen(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBesch : AddConst { public GreenBesch(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBlike : AddConst { public GreenBlike(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBrandASample : AddConst { public GreenBrandASample(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenCasualcat : AddConst { public GreenCasualcat(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenChirplight : AddConst { public GreenChirplight(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenDramaticdil : AddConst { public GreenDramaticdil(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenDuckling : AddConst { public GreenDuckling(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenEasyenough : AddConst { public GreenEasyenough(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenEverbrown : AddConst { public GreenEverbrown(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFuzz : AddConst { public GreenFuzz(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFxxx : AddConst { public GreenFxxx(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenGretel : AddConst { public GreenGretel(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenKitchenmu : AddConst { public GreenKitchenmu(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenMelted : AddConst { public GreenMelted(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenOz : AddConst { public GreenOz(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenQueen : AddConst { public GreenQueen(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenRealbird : AddConst { public GreenRealbird(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenRivier : AddConst { public GreenRivier(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSas : AddConst { public GreenSas(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSwoosh : AddConst { public GreenSwoosh(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenVertivo : AddConst { public GreenVertivo(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenArtDeceased : AddConst { public GreenArtDeceased(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenArtArtist : AddConst { public GreenArtArtist(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenArtBad : AddConst { public GreenArtBad(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenArtBest : AddConst { public GreenArtBest(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenArtGood : AddConst { public GreenArtGood(double k) : base(k) {} }
    /// <summary>
    /// GreenArtWorst backs Card43, which carries -250. The type holds no amount or sign of its own,
    /// so the same class could carry any constant; only the assignment in the static constructor
    /// ties it to -250.
    /// </summary>
    [System.Serializable] internal sealed class GreenArtWorst : AddConst { public GreenArtWorst(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenGoodmovement : AddConst { public GreenGoodmovement(double k) : base(k) {} }
    /// <summary>
    /// A C# identifier may not begin with a digit. The Green prefix is what makes Green24kGold,
    /// which backs Card45 with 500, a legal type name.
    /// </summary>
    [System.Serializable] internal sealed class Green24kGold : AddConst { public Green24kGold(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenAluminum : AddConst { public GreenAluminum(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenAsyncLab : AddConst { public GreenAsyncLab(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenAsyncLogo : AddConst { public GreenAsyncLogo(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenAsyncPremium : AddConst { public GreenAsyncPremium(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBasemetal : AddConst { public GreenBasemetal(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBbsteel : AddConst { public GreenBbsteel(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBenEasy : AddConst { public GreenBenEasy(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBenGolden : AddConst { public GreenBenGolden(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBenLegendary : AddConst { public GreenBenLegendary(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBeschBscplatinum : AddConst { public GreenBeschBscplatinum(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenBeschCowhide : AddConst { public GreenBeschCowhide(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenCanvas : AddConst { public GreenCanvas(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenCasualcatHorse : AddConst { public GreenCasualcatHorse(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenCasualcatLab : AddConst { public GreenCasualcatLab(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenCasualcatLeather : AddConst { public GreenCasualcatLeather(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenClay : AddConst { public GreenClay(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenCotton : AddConst { public GreenCotton(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenDramaticdilFake : AddConst { public GreenDramaticdilFake(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenDramaticdilLab : AddConst { public GreenDramaticdilLab(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenDramaticdilPvc : AddConst { public GreenDramaticdilPvc(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenEasyenoughMilitary : AddConst { public GreenEasyenoughMilitary(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenEasyenoughPremium : AddConst { public GreenEasyenoughPremium(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenEasyenoughPvc : AddConst { public GreenEasyenoughPvc(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenEverbrownWikatanus : AddConst { public GreenEverbrownWikatanus(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFauxleather : AddConst { public GreenFauxleather(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFuzzCarbon : AddConst { public GreenFuzzCarbon(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFxxxEco : AddConst { public GreenFxxxEco(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenFxxxFabric : AddConst { public GreenFxxxFabric(double k) : base(k) {} }
    /// <summary>
    /// GreenFxxxPvc backs Card74, the single card at -5. The next three subclasses back the three
    /// cards at 5d.
    /// </summary>
    [System.Serializable] internal sealed class GreenFxxxPvc : AddConst { public GreenFxxxPvc(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenGlass : AddConst { public GreenGlass(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenPaper : AddConst { public GreenPaper(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenPlastic : AddConst { public GreenPlastic(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenPlatinium : AddConst { public GreenPlatinium(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenPvc : AddConst { public GreenPvc(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSassteel : AddConst { public GreenSassteel(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSilicone : AddConst { public GreenSilicone(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSilver : AddConst { public GreenSilver(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenStainlesssteel : AddConst { public GreenStainlesssteel(double k) : base(k) {} }
    /// <summary>
    /// GreenStone backs Card84, which receives 0d. Like every zero card it is still a full subclass
    /// instance, whose Invoke forwards 0 and the price to Card.add.
    /// </summary>
    [System.Serializable] internal sealed class GreenStone : AddConst { public GreenStone(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenSurgical : AddConst { public GreenSurgical(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenVelvet : AddConst { public GreenVelvet(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenVertivoVtvsteel : AddConst { public GreenVertivoVtvsteel(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenWax : AddConst { public GreenWax(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenWhitegold : AddConst { public GreenWhitegold(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenWood : AddConst { public GreenWood(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenYellowgold : AddConst { public GreenYellowgold(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenAmethyst : AddConst { public GreenAmethyst(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenCubic : AddConst { public GreenCubic(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenEmerald : AddConst { public GreenEmerald(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenGarnet : AddConst { public GreenGarnet(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenGrandidierite : AddConst { public GreenGrandidierite(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenPearl : AddConst { public GreenPearl(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenQuartz : AddConst { public GreenQuartz(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenRuby : AddConst { public GreenRuby(double k) : base(k) {} }
    [System.Serializable] internal sealed class GreenTaaffeite : AddConst { public GreenTaaffeite(double k) : base(k) {} }
    /// <summary>
    /// GreenTopaz backs Card101, completing the one-to-one match of 101 subclasses with 101 fields.
    /// Each type is used by exactly one assignment in the static constructor, so a new card needs
    /// its own sealed subclass here, in matching position.
    /// </summary>
    [System.Serializable] internal sealed class GreenTopaz : AddConst { public GreenTopaz(double k) : base(k) {} }
  }
}
