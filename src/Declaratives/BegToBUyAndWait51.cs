using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;

using DomainTypes;


namespace VelmeRix.NoUmbrellasAllowed.Declaratives
    {
    public static class BegToBUyAndWait51
        {

        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static FSharpOption<Haggle> ch(Card c, Haggle h)
            {
            // Unlisted cdq values return null and are left to other handlers.
            switch (c.cdq)
                {
                case "blue_novalue":
                case "blue_slightdmg":
                    {
                        // Accepted cards record a chunk named after their own cdq.
                        return FSharpOption<Haggle>.Some(Haggle.customerAcceptCard(c, Haggle.chunk(                       // - suggested card is correct or incorrect, but it is "blue"
                                                                   c.cdq, h)));
                    }
                case "blue_perfect":
                    {
                        // Unlike the other declines, this records the card id itself rather than a
                        // shared chunk.
                        return FSharpOption<Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk(                       // - suggested card is incorrectly appraised
                                                                      "blue_perfect", h)));
                    }
                default:
                    {
                        return null;
                    }
                }
            }
       
        public static Haggle customize(Haggle h) =>

            Haggle.onPlayerSuggestCardHook(FuncConvert.FromFunc<Card, Haggle, FSharpOption<Haggle>>(ch), h);


        }
    }
