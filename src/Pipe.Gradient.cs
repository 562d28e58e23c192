using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Pipe
    {
        /// <summary>
        /// Grades value between low (never) and high (always): f runs with the probability
        /// (value - low) / (high - low), clamped to 0..1, and g otherwise; both get x.
        /// </summary>
        public static b createGradient<a, b>(double value, double high, double low, FSharpFunc<a, b> f, FSharpFunc<a, b> g, a x)
        {
            double chance = (value - low) / (high - low);
            return GeneralUtils.rnd.NextDouble() < chance ? f.Invoke(x) : g.Invoke(x);
        }
    }
}
