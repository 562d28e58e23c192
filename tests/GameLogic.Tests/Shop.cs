/*
 * Shared builders the tests import with using static. L makes an F# list, and Gray makes a gray
 * card whose estimate adds k and whose category is its id after the first five characters. Create
 * makes a pawnshop with balance 1000, date 2, empty variables and inventory, and four empty
 * display slots.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;

namespace GameLogic.Tests
{
    /// <summary>
    /// Builds the small shops and items the tests run on.
    /// </summary>
    public static class Shop
    {
        public static FSharpList<T> L<T>(params T[] xs) => ListModule.OfArray(xs);

        /// <summary>
        /// "gray_watch" gets the category "watch"; an id shorter than five characters makes
        /// Substring throw.
        /// </summary>
        public static DomainTypes.Card Gray(string id, double k) =>
            new DomainTypes.Card(DomainTypes.CardColor.Gray, 0, id, id.Substring(5), FSharpFunc<double, double>.FromConverter(p => p + k));

        /// <summary>
        /// A null vars or inven stands for an empty map or list.
        /// </summary>
        public static DomainTypes.Pawnshop Create(double balance = 1000, int date = 2, FSharpMap<string, string> vars = null, FSharpList<DomainTypes.Inven> inven = null) =>
            new DomainTypes.Pawnshop(balance, 1.0, vars ?? MapModule.Empty<string, string>(), FSharpList<Tuple<int, DomainTypes.Record>>.Empty,
                L(0), FSharpList<DomainTypes.Loan>.Empty, inven ?? FSharpList<DomainTypes.Inven>.Empty,
                L<FSharpOption<DomainTypes.Display>>(null, null, null, null), date, MapModule.Empty<string, DomainTypes.Card>());
    }
}
