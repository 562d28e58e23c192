/*
 * Builds a named haggle pipe that reacts when the card with id "red_shop_balance" is played. pipe
 * pairs the name with a CircumstanceGatedPipe holding two curried functions:
 * RedShopBalanceMatcher, which tests the card id and ignores the haggle, and PriceOfferResponder,
 * which keeps the pawnshop given to pipe and picks a customer reply by personality. The gated pipe
 * hands both functions, the card and the haggle to Pipe.createPipe, which yields the optional
 * haggle.
 */
using System;
using static System.Math;
using Microsoft.FSharp.Core;
namespace VelmeRix.NoUmbrellasAllowed.Personality.General.CardSuggested.OnRed
{
    public static class RedShopBalance
    {
        public static Tuple<
            string,
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>
            > pipe(DomainTypes.Pawnshop p)
        {
            var pipeName = "RedShopBalance";
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, bool>> circumstance = new RedShopBalanceMatcher();
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> action = new PriceOfferResponder(p);
            return new Tuple<string, FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>>> (
                pipeName, new CircumstanceGatedPipe(circumstance, action));
        }

        internal sealed class RedShopBalanceMatcher : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, bool>
        {
            internal RedShopBalanceMatcher()
            {
            }

            public override bool Invoke(DomainTypes.Card c, DomainTypes.Haggle h)
            {
                // The match is an exact, case-sensitive ordinal comparison of the id alone.
                return string.Equals(c.id, "red_shop_balance");
            }
        }

        internal sealed class PriceOfferResponder : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, DomainTypes.Haggle>
        {
            /// <summary>
            /// Read on each Invoke, so the balance compared is whatever this field's pawnshop holds
            /// at call time.
            /// </summary>
            public DomainTypes.Pawnshop Shop;

            internal PriceOfferResponder(DomainTypes.Pawnshop p)
            {
                this.Shop = p;
            }

            public override DomainTypes.Haggle Invoke(DomainTypes.Card c, DomainTypes.Haggle h)
            {
                // Every branch first applies customerAcceptCard to the card and haggle and builds
                // the reply on the haggle it returns.
                switch (h.customer.personality)
                {
                    case DomainTypes.Personality.WishyWashy:
                        return Haggle.customerDeclineDeal (Haggle.customerSay ("RedShopBalanceSorry", Haggle.customerAcceptCard (c, h)));
                    case DomainTypes.Personality.Active:
                    case DomainTypes.Personality.Emotional:
                    {
                        var gear = h.customer.knownCards;
                        double estimatedGearPrice = Infoscreen.estimatePrice(gear);
                        var customerOffer = estimatedGearPrice;
                        // The estimate only gates the offer, and the suggested price is the full
                        // balance. With estimate 80 and balance 100, the customer suggests 100
                        // with "AskForAll". With estimate 120, they say "RedShopBalanceSorry" and
                        // decline. An estimate equal to the balance takes the suggest branch.
                        if (customerOffer <= Shop.balance) 
                            return
                                Haggle.customerSuggestPrice (Shop.balance, "AskForAll", 
                                    Haggle.customerAcceptCard (c, h));
                        else
                            return
                                Haggle.customerDeclineDeal (Haggle.customerSay ("RedShopBalanceSorry", 
                                    Haggle.customerAcceptCard(c,h)));
                    } 
                    case DomainTypes.Personality.Cautious:
                        return Haggle.customerDeclineDeal (Haggle.customerSay ("RedShopBalanceSorry", Haggle.customerAcceptCard (c, h)));
                    default:
                        // Any personality other than the four handled above ends the haggle with a
                        // CoreException.
                        throw new DomainTypes.CoreException("Fixie shouldn't have this pipe");
                }
            }
        }

        internal sealed class CircumstanceGatedPipe : OptimizedClosures.FSharpFunc<DomainTypes.Card, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>
        {
            public FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, bool>> circumstance;
            public FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> action;

            internal CircumstanceGatedPipe(
                FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, bool>> circumstance,
                FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> action)
            {
                this.circumstance = circumstance;
                this.action = action;
            }

            public override FSharpOption<DomainTypes.Haggle> Invoke(DomainTypes.Card p, DomainTypes.Haggle h)
            {
                // The card, named p here, is passed on with the haggle, and both stored functions
                // go in unchanged.
                return Pipe.createPipe<DomainTypes.Card, DomainTypes.Haggle>(circumstance, action, p, h);
            }
        }
    }
}
