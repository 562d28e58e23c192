/*
 * Holds one shared F# function over card lists, built from a key mapping each Card to a color and
 * string pair.
 */
using System;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

using VelmeRix.NoUmbrellasAllowed;
using Card = VelmeRix.NoUmbrellasAllowed.DomainTypes.Card;
using CardColor = VelmeRix.NoUmbrellasAllowed.DomainTypes.CardColor;

namespace Registries
{
    static internal class CardFunctions
    {
        internal static readonly FSharpFunc<FSharpList<Card>, FSharpList<Card>> CardListTransform;

        internal static int InitCount;

        /// <summary>
        /// The static constructor runs before any static member is first used, so readers of
        /// CardListTransform never see it unset.
        /// </summary>
        static CardFunctions()
        {
            FSharpFunc<Card, Tuple<CardColor, string>> key = new Infoscreen.ColorAndCategoryKey();
            CardListTransform = new Infoscreen.SortByKey(key);
        }
    }
}
