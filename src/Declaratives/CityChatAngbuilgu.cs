using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using System;



namespace VelmeRix.NoUmbrellasAllowed.Declaratives
    {       




    /// <summary>
    /// Each customize method takes a Haggle and returns it with hooks or pipes attached; the input
    /// Haggle is passed through, not mutated here.
    /// </summary>
    public static class CityChatAngbuilgu
        {
        // Records a "mat" chunk whenever a material card is suggested
        public static DomainTypes.Haggle customize(DomainTypes.Haggle h)
            {

            // Only cards whose category is exactly "material" match; the comparison is ordinal and
            // case-sensitive.
            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, bool>> circumstance = FuncConvert.FromFunc((DomainTypes.Card c, DomainTypes.Haggle _arg1) => string.Equals(c.category, "material"));

            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>> action = FuncConvert.FromFunc((DomainTypes.Card _arg2, DomainTypes.Haggle h2) => Haggle.chunk("mat", h2));

            FSharpFunc<DomainTypes.Card, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> f = FuncConvert.FromFunc((DomainTypes.Card p, DomainTypes.Haggle h2) =>

                Pipe.createPipe(
                    circumstance,
                    action,
                    p,
                    h2
                ));

            // Pipe.createPipe yields the option the suggest hook expects, so non-material cards
            // fall through.
            return Haggle.onPlayerSuggestCardHook(f, h);
            }

       

    }
}
