using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;

namespace VelmeRix.NoUmbrellasAllowed
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class priceSuggested
    {
        [Serializable]
        internal sealed partial class SayFunc : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public string line;

            [DebuggerNonUserCode]
            internal SayFunc(string line)
            {
                this.line = line;
            }
        }

        [Serializable]
        internal sealed partial class AmountFunc : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public double amount;

            [DebuggerNonUserCode]
            internal AmountFunc(double amount)
            {
                this.amount = amount;
            }
        }

        [Serializable]
        internal sealed partial class ComposedFunc : FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func2;

            [DebuggerNonUserCode]
            internal ComposedFunc(FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func1, FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> func2)
            {
                this.func1 = func1;
                this.func2 = func2;
            }
        }
    }
}
