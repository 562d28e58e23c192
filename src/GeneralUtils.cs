/*
 * Keeps named string variables in a Pawnshop's global map and holds one shared random source for
 * chance-based updates. Each write returns a new Pawnshop from withGlobalContext with only the map
 * replaced, so callers must carry the returned value forward. Values are stored as text. The
 * integer helpers parse on read and write back decimal strings, and three reputation keys are
 * clamped when saved.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

namespace VelmeRix.NoUmbrellasAllowed
{
  [AutoOpen]
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class GeneralUtils
  {
    /// <summary>
    /// A single instance shared by every caller, so draws continue one sequence instead of
    /// reseeding per call.
    /// </summary>
    private static readonly Random random = new Random();

    public static Random rnd => random;

    //If <chance>, runs <f>(<o>), else returns unmodified object
    public static T byProbability<T>(double chance, FSharpFunc<T, T> f, T o)
    {
      // NextDouble lies in [0,1), so chance 0 never runs f and chance 1 always does; with 0.3, f
      // runs when the draw is below 0.3.
      if (chance > rnd.NextDouble())
        return f.Invoke(o);
      return o;
    }

    /// <summary>
    /// Map.Add replaces an existing key. The reputation keys must parse as integers or this throws.
    /// For example, trusted "150" is stored as "100" and appraised "-40" as "-15".
    /// </summary>
    public static DomainTypes.Pawnshop saveGlobalVar(string k, string v, DomainTypes.Pawnshop p)
    {
      switch (k)
      {
        case "Reputation.appraised":
        {
          int x = LanguagePrimitives.ParseInt32(v);
          int V = x <= -15 ? -15 : x >= 375 ? 375 : x;
          return withGlobalContext(p, p.globalVars.Add(k, V.ToString()));
        }
        case "Reputation.recommended":
        {
          int x = LanguagePrimitives.ParseInt32(v);
          int V = x <= 0 ? 0 : x >= 25 ? 25 : x;
          return withGlobalContext(p, p.globalVars.Add(k, V.ToString()));
        }
        case "Reputation.trusted":
        {
          int x = LanguagePrimitives.ParseInt32(v);
          int V = x <= -100 ? -100 : x >= 100 ? 100 : x;
          return withGlobalContext(p, p.globalVars.Add(k, V.ToString()));
        }
        default:
          return withGlobalContext(p, p.globalVars.Add(k, v));
      }
    }

    public static bool getBoolGlobalVar(string k, DomainTypes.Pawnshop p)
    {
      FSharpOption<string> x = p.globalVars.TryFind(k);
      // An F# None arrives here as null, so a missing key reads as false.
      if (x == null)
        return false;
      // Only these three spellings count as true; "yes" or "1" read as false.
      return string.Equals(x.Value, "True")
        || string.Equals(x.Value, "true")
        || string.Equals(x.Value, "TRUE");
    }

    public static DomainTypes.Pawnshop contextPlus(string @string, int num, DomainTypes.Pawnshop p)
    {
      FSharpOption<string> found = MapModule.TryFind(@string, p.globalVars);
      // A missing key starts at num, so contextPlus("k", 3) on an empty map stores "3". An
      // existing "3" plus 2 becomes "5", and non-integer text throws.
      if (found == null)
        return withGlobalContext(p, p.globalVars.Add(@string, num.ToString()));
      return withGlobalContext(p, p.globalVars.Add(@string, (LanguagePrimitives.ParseInt32(found.Value) + num).ToString()));
    }

    /// <summary>
    /// Adds one to the counter; a missing key becomes "1".
    /// </summary>
    public static DomainTypes.Pawnshop contextPlusPlus(string @string, DomainTypes.Pawnshop p) => contextPlus(@string, 1, p);

    /// <summary>
    /// The variable read as an int; a missing key counts as 0, a value that is not an integer throws.
    /// </summary>
    public static int getIntGlobalVar(string k, DomainTypes.Pawnshop p)
    {
      FSharpOption<string> found = MapModule.TryFind(k, p.globalVars);
      return found == null ? 0 : LanguagePrimitives.ParseInt32(found.Value);
    }

    /// <summary>
    /// The variable read as an int, 0 when the key is missing or its value is not an integer.
    /// </summary>
    public static int getIntGlobalVar0(string k, DomainTypes.Pawnshop p)
    {
      FSharpOption<string> found = MapModule.TryFind(k, p.globalVars);
      int value;
      return found != null && int.TryParse(found.Value, out value) ? value : 0;
    }

    public static DomainTypes.Pawnshop contextMinus(string @string, int num, DomainTypes.Pawnshop p)
    {
      FSharpOption<string> found = MapModule.TryFind(@string, p.globalVars);
      if (found == null)
        return withGlobalContext(p, p.globalVars.Add(@string, (-num).ToString()));
      return withGlobalContext(p, p.globalVars.Add(@string, (LanguagePrimitives.ParseInt32(found.Value) + -num).ToString()));
    }

    public static DomainTypes.Pawnshop contextMinusMinus(string @string, DomainTypes.Pawnshop p)
    {
      FSharpOption<string> found = MapModule.TryFind(@string, p.globalVars);
      // A missing key is created as "0" rather than "-1".
      if (found == null)
        return withGlobalContext(p, p.globalVars.Add(@string, 0.ToString()));
      // Only the exact text "0" stops the decrement. For example, "2" becomes "1", then "0", then
      // stays "0", while a stored "-3" still drops to "-4".
      if (string.Equals(found.Value, "0"))
        return p;
      return withGlobalContext(p, p.globalVars.Add(@string, (LanguagePrimitives.ParseInt32(found.Value) - 1).ToString()));
    }

    private static DomainTypes.Pawnshop withGlobalContext(DomainTypes.Pawnshop p, FSharpMap<string, string> globalContext)
    {
      // Copies every other field positionally, so this argument order must follow the Pawnshop
      // constructor whenever a field is added.
      return new DomainTypes.Pawnshop(p.balance, p.visitors, globalContext, p.history, p.estates, p.loans, p.inven, p.display, p.date, p.cardList);
    }
  }
}
