/*
 * Defines a named pipe entry for certified jewel cards. Its condition matches cards in the "jewel"
 * category whose id contains "cert". Its action maps the certificate id to the plain jewel id and
 * makes the customer accept the card, with a dialogue line that depends on whether they already
 * know that plain jewel. Both functions go through JewelPipe, which curries them into the
 * card-then-haggle function that createPipe evaluates.
 */
using System;
using System.Linq;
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

namespace VelmeRix.NoUmbrellasAllowed.Personality.General.CardSuggested.OnGreen
{
  /// <summary>
  /// Pipe for certified jewel cards: it applies only when category is "jewel" and id contains "cert",
  /// and the customer always ends up accepting the card.
  /// </summary>
  public static class Jewel
  {

    /// <summary>
    /// The tuple pairs the pipe name, taken from the class name, with the curried function; the
    /// condition ignores the haggle and looks only at the card's category and id.
    /// </summary>
    public static Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> pipe { get; } = Tuple.Create<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle,FSharpOption<DomainTypes.Haggle>>>>(nameof(Jewel), JewelPipe(
        FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, bool>((DomainTypes.Card c, DomainTypes.Haggle h)=>String.Equals(c.category,"jewel") && c.id.Contains("cert"))
       ,FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>((DomainTypes.Card c, DomainTypes.Haggle h)=> {

         // Holds the uncertified jewel id the customer must already know for the certificate line
         // to be used, e.g. "green_topaz_cert" maps to "green_topaz".
         string necessity;
         //검증부분
         switch (c.id)
         {
           case "green_cubic_cert":
             necessity = "green_cubic";
             break;
           case "green_amethyst_cert":
             necessity = "green_amethyst";
             break;
           case "green_garnet_cert":
             necessity = "green_garnet";
             break;
           case "green_topaz_cert":
             necessity = "green_topaz";
             break;
           case "green_pearl_cert":
             necessity = "green_pearl";
             break;
           case "green_quartz_cert":
             necessity = "green_quartz";
             break;
           // Any cert id not listed here, including ids that merely contain "cert" somewhere,
           // throws CoreException instead of producing a haggle.
           default:
             throw new CoreException("알려지지 않은 검증된 보석");

         }
         if(has(necessity, h.customer.knownCards))
         {
           // When the customer knows the jewel, an even random split chooses between the neutral
           // and the hostile certificate line.
           if(rnd.NextDouble() > 0.5)
           {
             return Haggle.customerAcceptCard(c, Haggle.customerSay("JewerlyJustCert", h));
           }
           else
           {
             return Haggle.customerAcceptCard(c, Haggle.customerSay("JewerlyJustCertHostile", h));
           }
         }
         else
         {
           return Haggle.customerAcceptCard(c, Haggle.customerSay("CardCorrected", h));
         }       
       })));

    /// <summary>
    /// Adapts the two curried functions into a two-argument F# function that forwards the card, the
    /// haggle and both functions to createPipe on every call.
    /// </summary>
    private static FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> JewelPipe(
        FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, bool>> circumstance,
        FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> action)
    {
      return FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) => createPipe<DomainTypes.Card, DomainTypes.Haggle>(circumstance, action, p, h));
    }
  }
}
