using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.PipeModifiers
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class AddedCustomerToday
  {
    /// <summary>
    /// Applies the AddedCustomerToday modifier: the customer opens with the "AddedCustomerToday" chunk.
    /// </summary>
    public static FSharpOption<DomainTypes.Haggle> modifier(DomainTypes.Pawnshop p, DomainTypes.Haggle h) =>
      FSharpOption<DomainTypes.Haggle>.Some(Haggle.chunk("AddedCustomerToday", h));
  }
}
