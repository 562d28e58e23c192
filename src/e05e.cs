/*
 * Makes the customer accept green_besch_cowhide first and then blue_slightdmg, declining any other
 * card. customize installs GreenBeschCowhide as the card stopper. On a match it accepts the card
 * and installs BlueSlightDmg, which accepts blue_slightdmg and sets no further stopper. A mismatch
 * at either stage declines the card without installing a new stopper, so offering blue_slightdmg
 * first is declined.
 */
namespace VelmeRix.NoUmbrellasAllowed {
  using System;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Core;
  
  
  /// <summary>
  ///This function defines the slightDmg Card Reception Policy: green_besch_cowhide is accepted first, then blue_slightdmg.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class e05e {
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Declarative functions are actually pretty simple, just a lot of them.")]
    public static DomainTypes.Haggle customize(DomainTypes.Haggle h) {
      // Created first because GreenBeschCowhide takes it as its successor.
      FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForSlightDmg = new BlueSlightDmg();
      FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> green_besch_cowhide = new GreenBeschCowhide(waitingForSlightDmg);
      return Pipe.setCardStopper(green_besch_cowhide, h);
    }
    [Serializable()]
    internal sealed class BlueSlightDmg : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal BlueSlightDmg() {
      }
      
      public override DomainTypes.Haggle Invoke(DomainTypes.Card card, DomainTypes.Haggle haggle) {
        // Ordinal, case-sensitive match; any other id, including a second green_besch_cowhide, is
        // declined here.
        if (string.Equals(card.id, "blue_slightdmg")) {
          return Haggle.customerAcceptCard(card, haggle);
        }
        return Haggle.customerDeclineCard(card, haggle);
      }
    }
    [Serializable()]
    internal sealed class GreenBeschCowhide : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle> {
      
      public FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForSlightDmg;
      
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal GreenBeschCowhide(FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> waitingForSlightDmg) {
        this.waitingForSlightDmg = waitingForSlightDmg;
      }
      
      public override DomainTypes.Haggle Invoke(DomainTypes.Card card, DomainTypes.Haggle haggle) {
        if (string.Equals(card.id, "green_besch_cowhide")) {
          // The card is accepted before the stopper is set, so the stopper lands on the accepted
          // haggle.
          DomainTypes.Haggle accepted = Haggle.customerAcceptCard(card, haggle);
          return Pipe.setCardStopper(waitingForSlightDmg, accepted);
        }
        return Haggle.customerDeclineCard(card, haggle);
      }
    }
  }
}
