/*
 * Takes the largest of the four scores that getScore gives the shop for character types A, B, C
 * and D, by building them into a four-item F# list for ListModule.Max.
 */
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class CharType
    {
        /// <summary>
        /// The highest of the four character scores.
        /// </summary>
        public static double maxChar(DomainTypes.Pawnshop p)
        {
            return ListModule.Max(FSharpList<double>.Cons(getScore(p, DomainTypes.CharType.A), FSharpList<double>.Cons(getScore(p, DomainTypes.CharType.B), FSharpList<double>.Cons(getScore(p, DomainTypes.CharType.C), FSharpList<double>.Cons(getScore(p, DomainTypes.CharType.D), FSharpList<double>.Empty)))));
        }
    }
}
