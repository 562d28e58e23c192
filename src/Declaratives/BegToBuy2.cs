using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;




namespace VelmeRix.NoUmbrellasAllowed.Declaratives
    {
    public static class BegToBuy2
        {

        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static FSharpOption<DomainTypes.Haggle> ch(DomainTypes.Card c, DomainTypes.Haggle h)
            {
            // Matching is on the card's id string exactly; any other card returns null, meaning
            // no handling here, so other hooks or the default mechanism decide.
            switch (c.id)
                {
                case "blue_fakesign":
                case "blue_art_good":
                case "blue_art_bad":
                    {
                        // The chunk name is the card's own id, so each accepted card records a
                        // distinct step.
                        return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptCard(c, Haggle.chunk(                       // - suggested card is correct or incorrect, but it is "blue"
                                                               c.id, h)));
                    }
                case "blue_art_artist":
                case "blue_art_best":
                case "green_art_deceased":
                    {
                        // All three wrongly appraised cards share the single "deny" chunk.
                        return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk(                       // - suggested card is incorrectly appraised
                                                                      "deny", h)));
                    }
                default:
                    {
                        return null;
                    }
                }
            }

        public static DomainTypes.Haggle customize(DomainTypes.Haggle h)=>
            Haggle.onPlayerSuggestCardHook(FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(ch), h);


        }
    }
