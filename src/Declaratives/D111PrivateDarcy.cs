using Microsoft.FSharp.Core;


namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
  public static class D111PrivateDarcy {
    
    
    /// <summary>
    /// Returning None for "green_vertivo" keeps that card from being hidden.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> hh (DomainTypes.Card c, DomainTypes.Haggle h) {
      var a = c.cdq;
      // Any other card yields a copy of h with the card removed from cep, all other fields passed
      // through unchanged.
      if(a == "green_vertivo")return null;
      else
      return FSharpOption<DomainTypes.Haggle>.Some(
        new DomainTypes.Haggle(h.cej,h.cek,h.cel,h.cem,h.cen,h.ceo, Infoscreen.withoutCard(c.cdq, h.cep),h.ceq,h.cer,h.ces,h.cet,h.ceu,h.cev,h.cew,h.cex,h.cey,h.cez,
          h.cfa,h.cfb,h.cfc,h.cfd,h.cfe));
    }
    
    
    public static DomainTypes.Haggle customize (DomainTypes.Haggle h){
        return Haggle.onHide((c, h) => hh(c, h),h);
      
    }
    
    
    
}
  
}
