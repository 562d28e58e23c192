using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.PipeModifiers
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class ConfusedReported
  {
    /// <summary>
    /// Applies the ConfusedReported modifier: the customer opens with the "ConfusedReported" chunk.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> modifier(DomainTypes.Pawnshop p, DomainTypes.Haggle h) =>
      FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("ConfusedReported", h));
  }
}
