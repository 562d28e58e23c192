using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed.CustomerActions
{
    /// <summary>
    /// Lines in which the customer shows a feeling; each is one customerSay with its own key.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class expressFeeling
    {
        public static DomainTypes.Haggle madAtFakeBrand(DomainTypes.Haggle h)
        {
            return Haggle.customerSay("MadAtFakeBrand", h);
        }

        public static DomainTypes.Haggle QuestionProfessionalism(DomainTypes.Haggle h)
        {
            return Haggle.customerSay("QuestionProfessionalism", h);
        }
    }
}
