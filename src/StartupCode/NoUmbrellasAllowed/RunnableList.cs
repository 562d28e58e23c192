/*
 * Gives the five checks of RunnableList a string key each, so a caller can pick one by name. Each
 * check takes a Pawnshop and returns an int paired with a Pawnshop.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;

namespace StartupCode.NoUmbrellasAllowed
{
    /// <summary>
    /// Holds RunnableList.runnables: RunnableList's own checks keyed by their names, built once
    /// by the static constructor.
    /// </summary>
    internal static class RunnableList
    {
        /// <summary>
        /// Looking up a name that is not among the five keys finds no function; FSharpMap.TryFind
        /// returns None for it.
        /// </summary>
        internal static readonly FSharpMap<string, FSharpFunc<DomainTypes.Pawnshop, Tuple<int, DomainTypes.Pawnshop>>> runnables;

        /// <summary>
        /// The runtime runs this constructor before runnables is first read, so the map is complete
        /// on every read.
        /// </summary>
        static RunnableList()
        {
            // FromConverter wraps each static method as an FSharpFunc. The five keys are distinct,
            // so no entry overwrites another.
            runnables = MapModule.OfList(ListModule.OfArray(new[]
            {
                Tuple.Create("testForSale", FSharpFunc<DomainTypes.Pawnshop, Tuple<int, DomainTypes.Pawnshop>>.FromConverter(VelmeRix.NoUmbrellasAllowed.RunnableList.testForSale)),
                Tuple.Create("forfeitGrayUmbrella", FSharpFunc<DomainTypes.Pawnshop, Tuple<int, DomainTypes.Pawnshop>>.FromConverter(VelmeRix.NoUmbrellasAllowed.RunnableList.forfeitGrayUmbrella)),
                Tuple.Create("forfeitFakeBesch", FSharpFunc<DomainTypes.Pawnshop, Tuple<int, DomainTypes.Pawnshop>>.FromConverter(VelmeRix.NoUmbrellasAllowed.RunnableList.forfeitFakeBesch)),
                Tuple.Create("soldGrayUmbrella", FSharpFunc<DomainTypes.Pawnshop, Tuple<int, DomainTypes.Pawnshop>>.FromConverter(VelmeRix.NoUmbrellasAllowed.RunnableList.soldGrayUmbrella)),
                Tuple.Create("displayedGrayUmbrella", FSharpFunc<DomainTypes.Pawnshop, Tuple<int, DomainTypes.Pawnshop>>.FromConverter(VelmeRix.NoUmbrellasAllowed.RunnableList.displayedGrayUmbrella)),
            }));
        }
    }
}
