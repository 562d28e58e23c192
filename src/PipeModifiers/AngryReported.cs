using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.PipeModifiers
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class AngryReported
  {
    /// <summary>
    /// Applies the AngryReported modifier: the customer opens with the "AngryReported" chunk.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> modifier(DomainTypes.Pawnshop p, DomainTypes.Haggle h) =>
      FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("AngryReported", h));
  }
}
