/*
 * Answers a price offer by comparing it with a price that Infoscreen.estimatePrice derives from
 * the customer's known cards.
 */
using System;
using Microsoft.FSharp.Core;
using FSharp.Data;
using Newtonsoft.Json;
using XPlot.Plotly;
using static System.Math;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static VelmeRix.NoUmbrellasAllowed.Infoscreen;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using static VelmeRix.NoUmbrellasAllowed.GeneralUtils;
using static VelmeRix.NoUmbrellasAllowed.Pipe;

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.OnPriceSuggested
{
  public static class Stopper
  {
    
    /// <summary>
    /// 제시한 가격에 동의하는지를 따진다.
    /// </summary>
    public static DomainTypes.Haggle RespondToSuggestedPrice(double p, DomainTypes.Haggle h)
    {
      var 카드가원하는가격 = Infoscreen.estimatePrice(h.customer.knownCards);

      switch (p)
      {
        // With an estimate of 100, an offer of 85 is accepted and 60 is declined. An offer of 75
        // is accepted only when the random draw exceeds 0.7, roughly three times in ten for a
        // uniform draw.
        case var 강좋 when 강좋 >= 0.8 * 카드가원하는가격:
          return priceSuggested.acceptPrice(p, h);
        case var 강나쁨 when 강나쁨 >= 0.7 * 카드가원하는가격:

          if(rnd.NextDouble() > 0.7)
          {
            return priceSuggested.acceptPrice(p, h);
          }
          else
          {
            return priceSuggested.declinePrice(p, h);
          }
          
        default:

          return priceSuggested.declinePrice(p, h);
      }
    }
  }
}
