using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;




namespace VelmeRix.NoUmbrellasAllowed.Declaratives
    {
    // reject the suggestion on sight if it isn't a main condition card




    public static class UnWilling
        {


        public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
            {

            // Cards that satisfy the condition return null so normal accept/reject logic runs; any
            // other card ends the whole deal, not just the card.
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> a = FuncConvert.FromFunc(

                (DomainTypes.Card c, DomainTypes.Haggle h2) => Infoscreen.isTrueCard(h2, c.id) ?
                    null : // for card that make the condition true, let the card accepting/rejecting mechanism does the work
                    FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(VelmeRix.NoUmbrellasAllowed.CustomerActions.expressFeeling.QuestionProfessionalism(
                            Haggle.customerDeclineCard(c, h2))))); // for card that does not make the condition true, reject the card and the deal

            // if both sides have already offered more than once, or the condition is missing
            // two or more cards, die quickly; otherwise reject prices that are too high
            FSharpFunc<double, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> b = FuncConvert.FromFunc(

                       (double p, DomainTypes.Haggle h2) => HaggleContextPrice.timeOfferedEachOther<int>(h2.history) > 1 ?

                       FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("ItemNotAppreciated",
                            Haggle.customerDeclinePrice(p, h2)))) :

                       VelmeRix.NoUmbrellasAllowed.HaggleContext.EvaluateInfo.numMissingCard(h2) >= 2 ? // if two or more cards are still missing
                       FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(VelmeRix.NoUmbrellasAllowed.CustomerActions.expressFeeling.QuestionProfessionalism(
                                    Haggle.customerSay("AppraisalNeeded",
                                        Haggle.customerDeclinePrice(p, h2))))) :
                       EvaluatePrice.ratioOf(p, h2.customer.knownCards) > 1.5 ?

                       FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineDeal(Haggle.customerSay("ItemNotAppreciated",
                            Haggle.customerDeclinePrice(p, h2)))) : 
                       null
                       );


            // The price hook is attached first, then the card hook wraps the result; both stay
            // active.
            return Haggle.onPlayerSuggestCardHook(a, Haggle.onPlayerSuggestPriceHook(b, h));
            }

        }
    }
