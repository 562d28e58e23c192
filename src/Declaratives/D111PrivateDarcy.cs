using Microsoft.FSharp.Core;


namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
  public static class D111PrivateDarcy {
    
    
    /// <summary>
    /// Returning None for "green_vertivo" keeps that card from being hidden.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> hh (DomainTypes.Card c, DomainTypes.Haggle h) {
      var a = c.id;
      // Any other card yields a copy of h with the card removed from playerCards, all other fields passed
      // through unchanged.
      if(a == "green_vertivo")return null;
      else
      return FSharpOption<DomainTypes.Haggle>.Some(
        new DomainTypes.Haggle(h.customerId,h.tickCount,h.status,h.item,h.customer,h.offer, Infoscreen.withoutCard(c.id, h.playerCards),h.history,h.dialogue,h.onCard,h.onPrice,h.cardPipes,h.pricePipes,h.onAccept,h.onDecline,h.onAcceptAgain,h.onDeclineAgain,
          h.tickPipes,h.onIdle,h.onTool,h.onTick,h.onHide));
    }
    
    
    public static DomainTypes.Haggle customize (DomainTypes.Haggle h){
        return Haggle.onHide((c, h) => hh(c, h),h);
      
    }
    
    
    
}
  
}
