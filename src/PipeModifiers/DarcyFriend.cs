/*
 * Declares three serializable closure types for Haggle-to-Haggle functions, nested in the static
 * partial class DarcyFriend. Each is itself partial, and here it holds only the state its
 * constructor captures: a label string, nothing, or a pair of functions.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;

namespace VelmeRix.NoUmbrellasAllowed.PipeModifiers
{
  public static partial class DarcyFriend
  {
    [Serializable]
    internal sealed partial class LabelledPipe : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public string label;
      /// <summary>
      /// Stores the label exactly as passed, with no null or empty check.
      /// </summary>
      internal LabelledPipe(string label)
      {
        this.label = label;
      }
    }
    [Serializable]
    internal sealed partial class PlainPipe : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
    {
    }
    [Serializable]
    internal sealed partial class ComposedPipe : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func1;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func2;
      /// <summary>
      /// Keeps both functions in the order given, so func1 and func2 must not be swapped by
      /// callers; neither is checked for null.
      /// </summary>
      internal ComposedPipe(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func1, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func2)
      {
        this.func1 = func1;
        this.func2 = func2;
      }
    }
  }
}
