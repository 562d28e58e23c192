using System;
using Microsoft.FSharp.Core;
namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{

  public static partial class DriverAfter {

    /// <summary>
    /// Switch arms are tried in order, so "green_fakeBrand" gets "reason" even when its tier is 4 or
    /// more; other fakeBrand cards need tier of at least 4, and anything else yields null.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> chd (DomainTypes.Card c, DomainTypes.Haggle h) {
      var b = 
      
        c switch{

          var i when i.id == "green_goodmovement" => Haggle.chunk("eye", Haggle.customerDeclineCard(c, h)),
          var i when i.id == "green_fakeBrand" => Haggle.chunk("reason", Haggle.customerDeclineCard(c, h)),
          var i when i.id.Contains("fakeBrand") && i.tier >= 4 => Haggle.chunk("insane", Haggle.customerDeclineCard(c, h)),
          _ => null
        
        };
        
        // A null from the switch becomes an F# null option (None), so an unmatched card reaches
        // the hook as no result.
        return b == null ? null : FSharpOption<DomainTypes.Haggle>.Some(b);
    }
    
        /// <summary>
        /// Same as chd except a good-movement card is accepted instead of getting "eye"; this is
        /// the set installed after "screw".
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> chad (DomainTypes.Card c, DomainTypes.Haggle h) {
      var b = 
      
        c switch{
          var i when i.id == "green_goodmovement" => Haggle.chunk("accept", Haggle.customerAcceptCard(c, h)),
          var i when i.id == "green_fakeBrand" => Haggle.chunk("reason", Haggle.customerDeclineCard(c, h)),
          var i when i.id.Contains("fakeBrand") && i.tier >= 4 => Haggle.chunk("insane", Haggle.customerDeclineCard(c, h)),
          _ => null

        };
        
        return b == null ? null : FSharpOption<DomainTypes.Haggle>.Some(b);
    }
    
    
    /// <summary>
    /// Only the tool text "screw" swaps in the accepting card hook and the phad price hook; any
    /// other text gives None.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> th (String t, DomainTypes.Haggle h){
      
      var b = t switch{
        
        
        var i when i == "screw" => Haggle.onPlayerSuggestCardHook((c,h) => chad(c, h), Haggle.onPlayerSuggestPriceHook((p,h) => phad(p, h), h)),
        _ => null
        
      };
      

      return b == null ? null : FSharpOption<DomainTypes.Haggle>.Some(b);
      
      }
    
  
  //We give up with no movement
      
      public static DomainTypes.Haggle dh (DomainTypes.Haggle h){
        // With a good-movement card in customer.knownCards, declining fails the haggle; without one it only
        // plays the give-up chunk.
        return 
          Infoscreen.has("green_goodmovement", h.customer.knownCards)
          ? Haggle.failHaggle(h)
          : Haggle.chunk("playerGiveUpWithoutMovement", h)
          ;
      }
      
      
      /// <summary>
      /// Hooks wrap inside out: the tool hook is applied first, then card, price, and decline on
      /// the outside.
      /// </summary>
      public static DomainTypes.Haggle customize(DomainTypes.Haggle h){

        return
          Haggle.onPlayerDeclineDeal((h) => dh(h),
            Haggle.onPlayerSuggestPriceHook((p, h) => phd1(p).Invoke(h),
              Haggle.onPlayerSuggestCardHook((c, h) => chd(c, h), 
                Haggle.onTool((s, h) => th(s, h), h)

                )));
        }
      
      
      }
      
}
