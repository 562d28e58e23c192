using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.Declaratives
{
    public static partial class Tumblbugs
    {
        /// <summary>
        /// The last link of every card chain: a card no earlier link answered is refused with
        /// "wrong".
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> wrong(DomainTypes.Card card, DomainTypes.Haggle h)
        {
            return FSharpOption<DomainTypes.Haggle>.Some(Haggle.customerDeclineCard(card, Haggle.chunk("wrong", h)));
        }

        /// <summary>
        /// The F# operator |-> : tries f on x and, when it gives None, g.
        /// </summary>
        public static FSharpOption<b> op_BarMinusGreater<a, b>(FSharpFunc<a, FSharpOption<b>> f, FSharpFunc<a, FSharpOption<b>> g, a x)
        {
            FSharpOption<b> first = f.Invoke(x);
            return first == null ? g.Invoke(x) : first;
        }
    }
}
