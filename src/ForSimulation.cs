/*
 * Reads card and item rows from CSV files into F# collections for a simulation, and exposes a
 * fixed plot line. Card rows become a map keyed by their third column. Item rows are then resolved
 * against that map, so cardList must be built before itemList. Color and tier text are converted
 * to enum values and zero-based tiers along the way.
 */
using System;
using System.Linq;
using FSharp.Data.Runtime;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using XPlot.Plotly;

namespace VelmeRix.NoUmbrellasAllowed
{
  public static class ForSimulation
  {
    /// <summary>
    /// The boundary line: y 1400, 4000 and 20000 at x 6, 11 and 20.
    /// </summary>
    private static readonly Scatter boundaryScatter = new Scatter
    {
      x = FSharpList<int>.Cons(6, FSharpList<int>.Cons(11, FSharpList<int>.Cons(20, FSharpList<int>.Empty))),
      y = FSharpList<int>.Cons(1400, FSharpList<int>.Cons(4000, FSharpList<int>.Cons(20000, FSharpList<int>.Empty))),
      mode = "lines"
    };

    public static Scatter boundary
    {
      // Every call returns the same static Scatter instance.
      get { return boundaryScatter; }
    }

    public static FSharpMap<string, DomainTypes.Card> cardList(CsvFile<Tuple<string, string, string, string, string, string>> cardCsvs)
    {
      var cards = cardCsvs.Rows.Select(r => new Tuple<string, DomainTypes.Card>(
        r.Item3,
        IO.convertCcardToFcard(CardList.estList, r.Item3, sToColor(r.Item1), sToTier(r.Item5), r.Item2)));
      // If two rows share the third-column key, the map keeps the later row.
      return MapModule.OfSeq(cards);
    }

    public static FSharpList<DomainTypes.Item> itemList(
      CsvFile<Tuple<string, string, string, string, string, string, string, Tuple<string>>> itemCsvs,
      FSharpMap<string, DomainTypes.Card> cardList)
    {
      var items = itemCsvs.Rows.Select(r =>
      {
        FSharpList<string> first = splitCards(r.Item2);
        FSharpList<string> second = splitCards(r.Item3);
        // The fourth column must be integer text, or ParseInt32 throws and item building stops.
        return IO.createItem(r.Item1, LanguagePrimitives.ParseInt32(r.Item4), r.Item5, cardList, first, second);
      });
      return SeqModule.ToList(items);
    }

    private static DomainTypes.CardColor sToColor(string s)
    {
      switch (s)
      {
        case "BLUE": return DomainTypes.CardColor.Blue;
        case "GREEN": return DomainTypes.CardColor.Green;
        case "GRAY": return DomainTypes.CardColor.Gray;
        case "RED": return DomainTypes.CardColor.Red;
        case "YELLOW": return DomainTypes.CardColor.Yellow;
        // Unrecognized or null color text falls back to Blue instead of failing.
        default: return DomainTypes.CardColor.Blue;
      }
    }

    private static int sToTier(string s)
    {
      switch (s)
      {
        case "TIER_1": return 0;
        case "TIER_2": return 1;
        case "TIER_3": return 2;
        case "TIER_4": return 3;
        case "TIER_5": return 4;
        case "TIER_6": return 5;
        case "TIER_7": return 6;
        case "TIER_8": return 7;
        case "TIER_9": return 8;
        // TIER_1 to TIER_9 become 0 to 8. Any other text becomes 0, which cannot be told apart
        // from TIER_1.
        default: return 0;
      }
    }

    private static FSharpList<string> splitCards(string s)
    {
      // For example, "A / B//C" yields [A; B; C], because blank pieces are dropped after trimming.
      return ListModule.OfSeq(s.Split('/').Select(c => c.Trim()).Where(c => !string.Equals(c, "")));
    }
  }
}
