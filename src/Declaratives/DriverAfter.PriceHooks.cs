using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
    public static partial class DriverAfter
    {
        /// <summary>
        /// The first price hook, curried: until the watch is opened with the screw every price is
        /// refused with "price".
        /// </summary>
        public static FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>> phd1(double p)
        {
            return FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>.FromConverter(h => FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("price", Haggle.customerDeclinePrice(p, h))));
        }

        /// <summary>
        /// The price hook after "screw": once the good movement is known the price is left to the
        /// default handling (None); before that it is still refused with "price".
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> phad(double p, DomainTypes.Haggle h)
        {
            return Infoscreen.has("green_goodmovement", h.customer.knownCards) ? null : phd1(p).Invoke(h);
        }
    }
}
