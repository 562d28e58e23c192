using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;



namespace VelmeRix.NoUmbrellasAllowed.Declaratives
    {
    public static class BegToBUyAndWait51
        {

        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static FSharpOption<DomainTypes.Haggle> ch(DomainTypes.Card c, DomainTypes.Haggle h)
            {
            // Unlisted id values return null and are left to other handlers.
            switch (c.id)
                {
                case "blue_novalue":
                case "blue_slightdmg":
                    {
                        // Accepted cards record a chunk named after their own id.
                        return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerAcceptCard(c, Haggle.chunk(                       // - suggested card is correct or incorrect, but it is "blue"
                                                                   c.id, h)));
                    }
                case "blue_perfect":
                    {
                        // Unlike the other declines, this records the card id itself rather than a
                        // shared chunk.
                        return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(c, Haggle.chunk(                       // - suggested card is incorrectly appraised
                                                                      "blue_perfect", h)));
                    }
                default:
                    {
                        return null;
                    }
                }
            }
       
        public static DomainTypes.Haggle customize(DomainTypes.Haggle h) =>

            Haggle.onPlayerSuggestCardHook(FuncConvert.FromFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(ch), h);


        }
    }
