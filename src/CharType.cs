/*
 * Looks up a character type's score in the pawnshop's string-valued global variables and tells
 * whether that score equals the value from maxChar.
 */
using System;
using System.Globalization;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class CharType
    {
        public static double getScore(DomainTypes.Pawnshop p, DomainTypes.CharType t)
        {
            Func<string, double> x = s =>
            {
                // A missing variable reads as "0.0", so an absent score comes out as zero.
                string value = Operators.DefaultArg(p.globalVars.TryFind(s), "0.0");
                // Underscores are removed before parsing with the invariant culture, so "1_000.5"
                // parses as 1000.5.
                return double.Parse(value?.Replace("_", ""), NumberStyles.Float, CultureInfo.InvariantCulture);
            };
            if (t.IsB) return x("charBscore");
            if (t.IsC) return x("charCscore");
            if (t.IsD) return x("charDscore");
            // Any type that is not B, C or D falls back to the A score.
            return x("charAscore");
        }

        public static Tuple<int, DomainTypes.Pawnshop> isMaxChar(DomainTypes.CharType t, DomainTypes.Pawnshop p)
        {
            // The scores must match exactly to give 1; the pawnshop is returned unchanged beside
            // the flag.
            return Tuple.Create(getScore(p, t) == maxChar(p) ? 1 : 0, p);
        }
    }
}
