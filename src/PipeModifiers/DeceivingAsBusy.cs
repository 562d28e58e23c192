using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.PipeModifiers
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class DeceivingAsBusy
  {
    /// <summary>
    /// Applies the DeceivingAsBusy modifier: the customer opens with the "DeceivingAsBusy" chunk.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> modifier(DomainTypes.Pawnshop p, DomainTypes.Haggle h) =>
      FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("DeceivingAsBusy", h));
  }
}
