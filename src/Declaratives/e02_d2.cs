/*
 * Makes the customer accept four cards one at a time in a fixed order and decline any other card.
 * customize builds the stages back to front, because each stage's constructor takes the stage that
 * follows it, and installs the first stage as the card stopper. A stage whose expected id matches
 * the card accepts it and installs its successor as the new card stopper. A mismatch declines the
 * card without installing a new stopper, so the sequence advances only on the expected card. The
 * last stage accepts its card and sets no further stopper, so the chain ends there.
 */
namespace VelmeRix.NoUmbrellasAllowed.Declaratives {
  using System;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Core;
  
  
  /// <summary>
  ///This function, which defines the E2 D2 card reception policy, accepts green_everbrown, green_everbrown_wikatanus, blue_unpop and
  ///red_potential in that order and declines anything else. All of these cards are received one at a time.
  ///</summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class e02_d2 {
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Declarative functions are actually pretty simple, just a lot of them.")]
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h) {
      // Build order is the reverse of reception order: red_potential is created first because
      // BlueUnpop needs it as its successor.
      FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForPotential = new RedPotential();
      FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> blue_unpop = new BlueUnpop(waitingForPotential);
      FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForEvWik = new GreenEverbrownWikatanus(blue_unpop);
      FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> green_everbrown = new GreenEverbrown(waitingForEvWik);
      // green_everbrown is the first card expected, so giving blue_unpop at this point is
      // declined.
      return Pipe.setCardStopper(green_everbrown, h);
    }
    [Serializable()]
    internal sealed class RedPotential : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal RedPotential() {
      }
      
      public override DomainTypes.Haggle Invoke(DomainTypes.Card card, DomainTypes.Haggle haggle) {
        // In this final stage, as in every stage, string.Equals compares ordinally and
        // case-sensitively, so "Red_Potential" would be declined.
        if (string.Equals(card.id, "red_potential")) {
          return Haggle.customerAcceptCard(card, haggle);
        }
        return Haggle.customerDeclineCard(card, haggle);
      }
    }
    [Serializable()]
    internal sealed class BlueUnpop : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      /// <summary>
      /// Stage that becomes the card stopper once blue_unpop has been accepted.
      /// </summary>
      public FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForPotential;
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal BlueUnpop(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForPotential) {
        this.waitingForPotential = waitingForPotential;
      }
      
      public override DomainTypes.Haggle Invoke(DomainTypes.Card card, DomainTypes.Haggle haggle) {
        if (string.Equals(card.id, "blue_unpop")) {
          // The card is accepted first, and the next stopper is set on the haggle that acceptance
          // returns.
          return Pipe.setCardStopper(waitingForPotential, Haggle.customerAcceptCard(card, haggle));
        }
        return Haggle.customerDeclineCard(card, haggle);
      }
    }
    [Serializable()]
    internal sealed class GreenEverbrownWikatanus : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      /// <summary>
      /// Successor stage, which expects blue_unpop.
      /// </summary>
      public FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> blue_unpop;
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal GreenEverbrownWikatanus(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> blue_unpop) {
        this.blue_unpop = blue_unpop;
      }
      
      public override DomainTypes.Haggle Invoke(DomainTypes.Card card, DomainTypes.Haggle haggle) {
        if (string.Equals(card.id, "green_everbrown_wikatanus")) {
          return Pipe.setCardStopper(blue_unpop, Haggle.customerAcceptCard(card, haggle));
        }
        return Haggle.customerDeclineCard(card, haggle);
      }
    }
    [Serializable()]
    internal sealed class GreenEverbrown : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      /// <summary>
      /// Successor stage, which expects green_everbrown_wikatanus.
      /// </summary>
      public FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForEvWik;
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal GreenEverbrown(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForEvWik) {
        this.waitingForEvWik = waitingForEvWik;
      }
      
      public override DomainTypes.Haggle Invoke(DomainTypes.Card card, DomainTypes.Haggle haggle) {
        if (string.Equals(card.id, "green_everbrown")) {
          // A match accepts the card and hands control to the wikatanus stage. Any other id falls
          // through to the decline below.
          return Pipe.setCardStopper(waitingForEvWik, Haggle.customerAcceptCard(card, haggle));
        }
        return Haggle.customerDeclineCard(card, haggle);
      }
    }
  }
}
