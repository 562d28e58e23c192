using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using System;



// This module hides the PreAvarice card


namespace VelmeRix.NoUmbrellasAllowed.Declaratives
    {  




    public static class PreAvarice3
        {

        public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
            {
            // Starts the chain at stage 0; later stages are built lazily inside the action.
            var a = customPreAvarice(0);
            return Pipe.pushCardPipe(a.Item1, a.Item2, h);
            }

        // create a card with customized behavior
        static Tuple<String, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> customPreAvarice(int n)
            {

            // Every stage uses the same pipe id, which lets replaceCardPipe swap the stage in
            // place instead of adding a second pipe.
            var pipeId = "PreAvarice"; // all the instances of PreAvarice card are now linked into one card

            // The pipe will get triggered when player suggest PreAvarice, if the following circumstane is true
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle,bool>> circumstance = 
                FuncConvert.FromFunc((DomainTypes.Card p, DomainTypes.Haggle h) => Infoscreen.isTrueCard(h,p.id));


            // If the suggestion of PreAvarice is profitable, the first stage replaces the pipe with the next stage
            FSharpFunc<DomainTypes.Card,FSharpFunc<DomainTypes.Haggle,DomainTypes.Haggle>> action = 
                FuncConvert.FromFunc((DomainTypes.Card p,DomainTypes.Haggle h) =>
                {
                    // A profit of exactly zero counts as profitable, so it takes the staged
                    // branch.
                    if (Infoscreen.isProfit(p, h.customer.knownCards) >= 0) // For Eddie, beneficial preavarice card is outvalued preavarice cards
                    {
                        // Stage 0 records "high1" and installs stage 1; any later stage records
                        // "high2" and leaves the pipe as it is, so further profitable suggestions
                        // keep giving "high2".
                        switch (n) {
                            case 0:
                                var h1 = 
                                    Haggle.customerAcceptCard(p, 
                                        Haggle.chunk("high1", h));
                                // Recursion is bounded: stage 1 takes the default branch and never
                                // builds another stage.
                                var card2 = customPreAvarice(n+1);
                                return Pipe.replaceCardPipe(card2.Item1, card2.Item2, h1);

                            default:
                                var card3 =
                                    Haggle.customerAcceptCard(p, 
                                        Haggle.chunk("high2", h));

                                return card3;


                        }

                     }
                    else // For Eddie, outvalued preavarice cards are rejected by default
                        return 
                            Haggle.customerDeclineCard(p, Haggle.chunk("low", h));
                        
                });

            // from pipeId and circumstane and action, we create a handle function for this pipe
            return new Tuple<String, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>>(
                 pipeId,
                FuncConvert.FromFunc(
                     (DomainTypes.Card p, DomainTypes.Haggle h) => Pipe.createPipe(circumstance, action, p, h)));






            }

        /// <summary>
        /// Only sets the hide flag when h.playerCards is non-empty; with an empty h.playerCards the Pawnshop is
        /// returned unchanged.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static DomainTypes.Pawnshop onSuccess(DomainTypes.Haggle h, DomainTypes.Pawnshop p) => h.playerCards.IsEmpty ?
            p :
            GeneralUtils.saveGlobalVar("PreAvarice3Hide", "true", p);




        }
    }
