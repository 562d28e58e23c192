using System;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// Turns catalogue rows into domain cards and items.
    /// </summary>
    public static class IO
    {
        /// <summary>
        /// A card whose estimate is the one estList holds under its id; an id with no estimate
        /// (blue, red and yellow cards) leaves the price unchanged.
        /// </summary>
        public static DomainTypes.Card convertCcardToFcard(FSharpMap<string, FSharpFunc<double, double>> estList, string id, DomainTypes.CardColor color, int tier, string category)
        {
            FSharpOption<FSharpFunc<double, double>> est = estList.TryFind(id);
            FSharpFunc<double, double> func = est == null ? FSharpFunc<double, double>.FromConverter(price => price) : est.Value;
            return new DomainTypes.Card(color, tier, id, category, func);
        }

        /// <summary>
        /// An item whose two card lists are built from their ids (Haggle.createItemFromIdList, so
        /// an id missing from cardList throws).
        /// </summary>
        public static DomainTypes.Item createItem(string id, int imageId, string name, FSharpMap<string, DomainTypes.Card> cardList, FSharpList<string> first, FSharpList<string> second)
        {
            return new DomainTypes.Item(id, imageId, name, Haggle.createItemFromIdList(cardList, first), Haggle.createItemFromIdList(cardList, second));
        }
    }

    public static class CardList
    {
        /// <summary>
        /// The estimate of every gray and green card, keyed by the card id (the GrayCards and
        /// GreenCards property names).
        /// </summary>
        public static FSharpMap<string, FSharpFunc<double, double>> estList { get; } =
            MapModule.OfSeq(typeof(GrayCards).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Concat(typeof(GreenCards).GetProperties(BindingFlags.Public | BindingFlags.Static))
                .Where(prop => prop.PropertyType == typeof(FSharpFunc<double, double>))
                .Select(prop => Tuple.Create(prop.Name, (FSharpFunc<double, double>)prop.GetValue(null))));
    }
}
