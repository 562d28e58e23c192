using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// The customer asks the player to name a price.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class askForPriceSuggest
    {
        /// <summary>The customer asks for a more generous offer and waits for the player's price.</summary>
        public static DomainTypes.Haggle askForMoreGenerous(DomainTypes.Haggle h)
        {
            return Haggle.customerAskForPriceSuggest(Haggle.customerSay("AskForMoreGenerous", h));
        }
    }
}
