using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.PipeModifiers
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class Busy
  {
    /// <summary>
    /// Applies the Busy modifier: the customer opens with the "Busy" chunk.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> modifier(DomainTypes.Pawnshop p, DomainTypes.Haggle h) =>
      FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("Busy", h));
  }
}
