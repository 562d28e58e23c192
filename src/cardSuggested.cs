using System;
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static class cardSuggested
    {
        /// <summary>
        /// F# lists are immutable, so callers cannot alter the shared tier-one conditions.
        /// </summary>
        public static FSharpList<Tuple<string, string, string, string>> tier1Condtions
        {
            get
            {
                return q.ac.NoUmbrellasAllowed.cardSuggested.bsk;
            }
        }
    }
}
