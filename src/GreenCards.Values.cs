using FSharp.Data;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed {
  public static partial class GreenCards {
    /// <summary>
    /// Hidden from debugger variable windows, so inspecting the class shows none of the 101 cards.
    /// Read a card by naming its field in a watch expression instead.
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
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card20;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card21;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card22;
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
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<double,double> Card101;
    /// <summary>
    /// Runs once per app domain, before the first read of any CardN field. The runtime locks type
    /// initialization, so concurrent first callers wait and then all see the same instances. If any
    /// constructor below throws, the error surfaces as a TypeInitializationException on every later
    /// access to this class, not just the first.
    /// </summary>
    static GreenCards() {
      // Each field is assigned exactly once, here. Being static readonly, no code outside this
      // static constructor can replace a card afterwards, so callers may cache the references. The
      // argument is always a double literal; 0d is passed as written and shows no special case at
      // this level.
      Card1 = new anz(0d);
      Card2 = new aoa(0d);
      Card3 = new aob(0d);
      Card4 = new aoc(0d);
      Card5 = new aod(0d);
      // Most amounts here are whole positive numbers; the largest in the table is 2850d for Card8.
      // Keep the d suffix so the literal stays a double and matches the constructor signature
      // without conversion.
      Card6 = new aoe(200d);
      Card7 = new aof(550d);
      Card8 = new aog(2850d);
      Card9 = new aoh(50d);
      Card10 = new aoi(300d);
      Card11 = new aoj(0d);
      Card12 = new aok(1450d);
      Card13 = new aol(350d);
      Card14 = new aom(30d);
      Card15 = new aon(1350d);
      Card16 = new aoo(320d);
      Card17 = new aop(1650d);
      Card18 = new aoq(150d);
      Card19 = new aor(200d);
      Card20 = new aos(200d);
      Card21 = new aot(210d);
      Card22 = new aou(100d);
      Card23 = new aov(-20d);
      Card24 = new aow(80d);
      Card25 = new aox(-30d);
      // The first negative argument, -120d. Negative and positive values share one table with no
      // sign-based grouping, so a card's position says nothing about its sign.
      Card26 = new aoy(-120d);
      Card27 = new aoz(-40d);
      Card28 = new apa(40d);
      Card29 = new apb(20d);
      Card30 = new apc(30d);
      Card31 = new apd(2550d);
      Card32 = new ape(1300d);
      Card33 = new apf(900d);
      Card34 = new apg(-90d);
      Card35 = new aph(1150d);
      Card36 = new api(-70d);
      Card37 = new apj(500d);
      Card38 = new apk(1500d);
      Card39 = new apl(150d);
      Card40 = new apm(-200d);
      Card41 = new apn(300d);
      Card42 = new apo(50d);
      Card43 = new app(-250d);
      Card44 = new apq(-120d);
      Card45 = new apr(500d);
      Card46 = new aps(30d);
      Card47 = new apt(1000d);
      Card48 = new apu(-50d);
      Card49 = new apv(100d);
      // Card50 passes 0d, like Card1 through Card5 and several later cards. Any treatment of a
      // zero amount belongs to the constructed type, not to this table.
      Card50 = new apw(0d);
      Card51 = new apx(100d);
      Card52 = new apy(-50d);
      Card53 = new apz(450d);
      Card54 = new aqa(50d);
      Card55 = new aqb(200d);
      Card56 = new aqc(50d);
      Card57 = new aqd(0d);
      Card58 = new aqe(300d);
      Card59 = new aqf(200d);
      Card60 = new aqg(0d);
      Card61 = new aqh(0d);
      Card62 = new aqi(0d);
      Card63 = new aqj(-50d);
      Card64 = new aqk(60d);
      Card65 = new aql(-50d);
      Card66 = new aqm(100d);
      Card67 = new aqn(20d);
      Card68 = new aqo(-50d);
      Card69 = new aqp(0d);
      Card70 = new aqq(0d);
      Card71 = new aqr(20d);
      Card72 = new aqs(65d);
      Card73 = new aqt(0d);
      // -5d and the three 5d cards after it are the smallest non-zero magnitudes in the table.
      // They are kept as exact literals, and doubles represent these integers exactly, so no
      // rounding enters at construction.
      Card74 = new aqu(-5d);
      Card75 = new aqv(5d);
      Card76 = new aqw(5d);
      Card77 = new aqx(5d);
      Card78 = new aqy(200d);
      Card79 = new aqz(0d);
      Card80 = new ara(200d);
      Card81 = new arb(0d);
      Card82 = new arc(70d);
      Card83 = new ard(50d);
      Card84 = new are(0d);
      Card85 = new arf(50d);
      Card86 = new arg(65d);
      Card87 = new arh(0d);
      Card88 = new ari(0d);
      Card89 = new arj(350d);
      Card90 = new ark(0d);
      Card91 = new arl(200d);
      Card92 = new arm(50d);
      Card93 = new arn(15d);
      Card94 = new aro(1000d);
      Card95 = new arp(50d);
      Card96 = new arq(1200d);
      Card97 = new arr(60d);
      Card98 = new ars(30d);
      Card99 = new art(800d);
      Card100 = new aru(1500d);
      // Card101 is the last of the 101 fields. Adding a card means declaring a new static readonly
      // field and assigning it in this constructor. An unassigned readonly field stays null, and
      // invoking it would throw a NullReferenceException.
      Card101 = new arv(40d);
    }
    /// <summary>
    /// Closure for one green or gray card: the estimate step adds the card's constant to the price.
    /// </summary>
    [System.Serializable]
    internal class AddConst : FSharpFunc<double,double> {
      internal readonly double k;
      internal AddConst(double k) { this.k = k; }
      public override double Invoke(double price) => Card.add(k, price);
    }
    [System.Serializable] internal sealed class anz : AddConst { public anz(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoa : AddConst { public aoa(double k) : base(k) {} }
    [System.Serializable] internal sealed class aob : AddConst { public aob(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoc : AddConst { public aoc(double k) : base(k) {} }
    [System.Serializable] internal sealed class aod : AddConst { public aod(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoe : AddConst { public aoe(double k) : base(k) {} }
    [System.Serializable] internal sealed class aof : AddConst { public aof(double k) : base(k) {} }
    [System.Serializable] internal sealed class aog : AddConst { public aog(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoh : AddConst { public aoh(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoi : AddConst { public aoi(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoj : AddConst { public aoj(double k) : base(k) {} }
    [System.Serializable] internal sealed class aok : AddConst { public aok(double k) : base(k) {} }
    [System.Serializable] internal sealed class aol : AddConst { public aol(double k) : base(k) {} }
    [System.Serializable] internal sealed class aom : AddConst { public aom(double k) : base(k) {} }
    [System.Serializable] internal sealed class aon : AddConst { public aon(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoo : AddConst { public aoo(double k) : base(k) {} }
    [System.Serializable] internal sealed class aop : AddConst { public aop(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoq : AddConst { public aoq(double k) : base(k) {} }
    [System.Serializable] internal sealed class aor : AddConst { public aor(double k) : base(k) {} }
    [System.Serializable] internal sealed class aos : AddConst { public aos(double k) : base(k) {} }
    [System.Serializable] internal sealed class aot : AddConst { public aot(double k) : base(k) {} }
    [System.Serializable] internal sealed class aou : AddConst { public aou(double k) : base(k) {} }
    [System.Serializable] internal sealed class aov : AddConst { public aov(double k) : base(k) {} }
    [System.Serializable] internal sealed class aow : AddConst { public aow(double k) : base(k) {} }
    [System.Serializable] internal sealed class aox : AddConst { public aox(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoy : AddConst { public aoy(double k) : base(k) {} }
    [System.Serializable] internal sealed class aoz : AddConst { public aoz(double k) : base(k) {} }
    [System.Serializable] internal sealed class apa : AddConst { public apa(double k) : base(k) {} }
    [System.Serializable] internal sealed class apb : AddConst { public apb(double k) : base(k) {} }
    [System.Serializable] internal sealed class apc : AddConst { public apc(double k) : base(k) {} }
    [System.Serializable] internal sealed class apd : AddConst { public apd(double k) : base(k) {} }
    [System.Serializable] internal sealed class ape : AddConst { public ape(double k) : base(k) {} }
    [System.Serializable] internal sealed class apf : AddConst { public apf(double k) : base(k) {} }
    [System.Serializable] internal sealed class apg : AddConst { public apg(double k) : base(k) {} }
    [System.Serializable] internal sealed class aph : AddConst { public aph(double k) : base(k) {} }
    [System.Serializable] internal sealed class api : AddConst { public api(double k) : base(k) {} }
    [System.Serializable] internal sealed class apj : AddConst { public apj(double k) : base(k) {} }
    [System.Serializable] internal sealed class apk : AddConst { public apk(double k) : base(k) {} }
    [System.Serializable] internal sealed class apl : AddConst { public apl(double k) : base(k) {} }
    [System.Serializable] internal sealed class apm : AddConst { public apm(double k) : base(k) {} }
    [System.Serializable] internal sealed class apn : AddConst { public apn(double k) : base(k) {} }
    [System.Serializable] internal sealed class apo : AddConst { public apo(double k) : base(k) {} }
    [System.Serializable] internal sealed class app : AddConst { public app(double k) : base(k) {} }
    [System.Serializable] internal sealed class apq : AddConst { public apq(double k) : base(k) {} }
    [System.Serializable] internal sealed class apr : AddConst { public apr(double k) : base(k) {} }
    [System.Serializable] internal sealed class aps : AddConst { public aps(double k) : base(k) {} }
    [System.Serializable] internal sealed class apt : AddConst { public apt(double k) : base(k) {} }
    [System.Serializable] internal sealed class apu : AddConst { public apu(double k) : base(k) {} }
    [System.Serializable] internal sealed class apv : AddConst { public apv(double k) : base(k) {} }
    [System.Serializable] internal sealed class apw : AddConst { public apw(double k) : base(k) {} }
    [System.Serializable] internal sealed class apx : AddConst { public apx(double k) : base(k) {} }
    [System.Serializable] internal sealed class apy : AddConst { public apy(double k) : base(k) {} }
    [System.Serializable] internal sealed class apz : AddConst { public apz(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqa : AddConst { public aqa(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqb : AddConst { public aqb(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqc : AddConst { public aqc(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqd : AddConst { public aqd(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqe : AddConst { public aqe(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqf : AddConst { public aqf(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqg : AddConst { public aqg(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqh : AddConst { public aqh(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqi : AddConst { public aqi(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqj : AddConst { public aqj(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqk : AddConst { public aqk(double k) : base(k) {} }
    [System.Serializable] internal sealed class aql : AddConst { public aql(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqm : AddConst { public aqm(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqn : AddConst { public aqn(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqo : AddConst { public aqo(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqp : AddConst { public aqp(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqq : AddConst { public aqq(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqr : AddConst { public aqr(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqs : AddConst { public aqs(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqt : AddConst { public aqt(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqu : AddConst { public aqu(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqv : AddConst { public aqv(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqw : AddConst { public aqw(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqx : AddConst { public aqx(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqy : AddConst { public aqy(double k) : base(k) {} }
    [System.Serializable] internal sealed class aqz : AddConst { public aqz(double k) : base(k) {} }
    [System.Serializable] internal sealed class ara : AddConst { public ara(double k) : base(k) {} }
    [System.Serializable] internal sealed class arb : AddConst { public arb(double k) : base(k) {} }
    [System.Serializable] internal sealed class arc : AddConst { public arc(double k) : base(k) {} }
    [System.Serializable] internal sealed class ard : AddConst { public ard(double k) : base(k) {} }
    [System.Serializable] internal sealed class are : AddConst { public are(double k) : base(k) {} }
    [System.Serializable] internal sealed class arf : AddConst { public arf(double k) : base(k) {} }
    [System.Serializable] internal sealed class arg : AddConst { public arg(double k) : base(k) {} }
    [System.Serializable] internal sealed class arh : AddConst { public arh(double k) : base(k) {} }
    [System.Serializable] internal sealed class ari : AddConst { public ari(double k) : base(k) {} }
    [System.Serializable] internal sealed class arj : AddConst { public arj(double k) : base(k) {} }
    [System.Serializable] internal sealed class ark : AddConst { public ark(double k) : base(k) {} }
    [System.Serializable] internal sealed class arl : AddConst { public arl(double k) : base(k) {} }
    [System.Serializable] internal sealed class arm : AddConst { public arm(double k) : base(k) {} }
    [System.Serializable] internal sealed class arn : AddConst { public arn(double k) : base(k) {} }
    [System.Serializable] internal sealed class aro : AddConst { public aro(double k) : base(k) {} }
    [System.Serializable] internal sealed class arp : AddConst { public arp(double k) : base(k) {} }
    [System.Serializable] internal sealed class arq : AddConst { public arq(double k) : base(k) {} }
    [System.Serializable] internal sealed class arr : AddConst { public arr(double k) : base(k) {} }
    [System.Serializable] internal sealed class ars : AddConst { public ars(double k) : base(k) {} }
    [System.Serializable] internal sealed class art : AddConst { public art(double k) : base(k) {} }
    [System.Serializable] internal sealed class aru : AddConst { public aru(double k) : base(k) {} }
    [System.Serializable] internal sealed class arv : AddConst { public arv(double k) : base(k) {} }
  }
}
