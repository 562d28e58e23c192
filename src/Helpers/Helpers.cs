using Microsoft.FSharp.Core;
using VelmeRix.NoUmbrellasAllowed;

namespace Helpers.Verb
{
    /// <summary>
    /// Lines the customer says in a haggle, as DriverAfter's tool hook strings them together.
    /// </summary>
    public static class Helpers
    {
        /// <summary>The line as it is said.</summary>
        public static string mys(string line) => line;

        /// <summary>The customer says line, then next.</summary>
        public static DomainTypes.Haggle yo(string line, string next, DomainTypes.Haggle h) =>
            VelmeRix.NoUmbrellasAllowed.Haggle.customerSay(next, VelmeRix.NoUmbrellasAllowed.Haggle.customerSay(line, h));

        /// <summary>
        /// The customer says line on the haggle said has reached, and that haggle is the hook's
        /// answer; h, the haggle before the tool was used, is not read.
        /// </summary>
        public static FSharpOption<DomainTypes.Haggle> THLAT(string line, DomainTypes.Haggle said, DomainTypes.Haggle h) =>
            FSharpOption<DomainTypes.Haggle>.Some(VelmeRix.NoUmbrellasAllowed.Haggle.customerSay(line, said));
    }
}
