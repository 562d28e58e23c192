using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;
using System;

using DomainTypes;


namespace VelmeRix.NoUmbrellasAllowed.Declaratives
    {       




    /// <summary>
    /// Each customize method takes a Haggle and returns it with hooks or pipes attached; the input
    /// Haggle is passed through, not mutated here.
    /// </summary>
    public static class CityChatAngbuilgu
        {
        // Records a "mat" chunk whenever a material card is suggested
        public static Haggle customize(Haggle h)
            {

            // Only cards whose cdr is exactly "material" match; the comparison is ordinal and
            // case-sensitive.
            FSharpFunc<Card, FSharpFunc<Haggle, bool>> circumstance = FuncConvert.FromFunc((Card c, Haggle _arg1) => string.Equals(c.cdr, "material"));

            FSharpFunc<Card, FSharpFunc<Haggle, Haggle>> action = FuncConvert.FromFunc((Card _arg2, Haggle h2) => Haggle.chunk("mat", h2));

            FSharpFunc<Card, FSharpFunc<Haggle, FSharpOption<Haggle>>> f = FuncConvert.FromFunc((Card p, Haggle h2) =>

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
