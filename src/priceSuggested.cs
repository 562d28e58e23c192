/*
 * Turns customer reactions to a price into haggle transforms that are built now and run later.
 * SayFunc and AmountFunc each capture one argument and forward it, with the haggle, to
 * Haggle.customerSay or Haggle.customerDeclinePrice. ComposedFunc chains two such transforms, and
 * customerAskForEvidencePrice combines SayFunc and AmountFunc into one. acceptPrice and
 * declinePrice call the Haggle functions directly instead of returning a transform.
 */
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

            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
            {
                return Haggle.customerSay(line, h);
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

            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
            {
                return Haggle.customerDeclinePrice(amount, h);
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

            /// <summary>func1, then func2.</summary>
            public override DomainTypes.Haggle Invoke(DomainTypes.Haggle h)
            {
                // The haggle returned by func1 is the input to func2, so func2 sees any change
                // func1 made. Swapping the two fields reverses which action is applied first.
                return func2.Invoke(func1.Invoke(h));
            }
        }

        /// <summary>
        /// Applies the change at once and returns the new haggle, unlike
        /// customerAskForEvidencePrice, which only builds a function.
        /// </summary>
        public static DomainTypes.Haggle acceptPrice(double price, DomainTypes.Haggle h)
        {
            return Haggle.customerAcceptPrice(price, h);
        }

        public static DomainTypes.Haggle declinePrice(double price, DomainTypes.Haggle h)
        {
            return Haggle.customerDeclinePrice(price, h);
        }

        /// <summary>The customer asks for evidence of the fake claim and declines the price meanwhile.</summary>
        public static FSharpFunc<DomainTypes.Haggle, DomainTypes.Haggle> customerAskForEvidencePrice(double price)
        {
            // Nothing runs until the result is invoked. For price 12.5 and haggle h, it returns
            // customerDeclinePrice(12.5, customerSay("AskForEvidencePrice", h)), so the line is
            // said before the decline is applied.
            return new ComposedFunc(new SayFunc("AskForEvidencePrice"), new AmountFunc(price));
        }
    }
}
