using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.PipeModifiers
{
  public static partial class DarcyFriend
  {
    internal sealed partial class LabelledPipe
    {
      /// <summary>The customer plays the chunk with this label.</summary>
      public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => Haggle.chunk(this.label, h);
    }
    internal sealed partial class PlainPipe
    {
      /// <summary>Passes the haggle on unchanged.</summary>
      public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => h;
    }
    internal sealed partial class ComposedPipe
    {
      /// <summary>func1 first, then func2 (F# >>).</summary>
      public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h) => this.func2.Invoke(this.func1.Invoke(h));
    }
  }
}
