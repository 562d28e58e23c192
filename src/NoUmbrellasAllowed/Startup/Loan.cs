/*
 * Holds shared, read-only loan helpers that are built once, when the type is first used: three
 * list-to-list filter functions and four preset loan suggestions. The static constructor assigns
 * every field before any code can read one, so callers never need to make an initialisation call.
 */
using Microsoft.FSharp.Core;
using System.Diagnostics;

namespace NoUmbrellasAllowed.Startup
{
    internal static class Loan
    {
        static Loan()
        {
            // Each filter is an F# function from a loan list to a loan list, constructed around
            // its own predicate object; the field types fix that signature.
            Loan.debtsFilter = new VelmeRix.NoUmbrellasAllowed.Loan.DebtsFilter(new VelmeRix.NoUmbrellasAllowed.Loan.IsDebtPredicate());
            Loan.reimbursesFilter = new VelmeRix.NoUmbrellasAllowed.Loan.ReimbursesFilter(new VelmeRix.NoUmbrellasAllowed.Loan.IsReimbursedPredicate());
            Loan.loanSuggestsFilter = new VelmeRix.NoUmbrellasAllowed.Loan.LoanSuggestsFilter(new VelmeRix.NoUmbrellasAllowed.Loan.IsLoanSuggestPredicate());
            // Each preset passes the same string as both its first and second argument, while the
            // numbers differ per preset, e.g. 1500, 0.15 and 3 here against 600, 0.0 and 1 on the
            // next line.
            Loan.executorLoan = VelmeRix.NoUmbrellasAllowed.Loan.createLoanSuggest("executor", "executor", 1500, 0.15, 3);
            Loan.granmagwakLoan = VelmeRix.NoUmbrellasAllowed.Loan.createLoanSuggest("granmagwak", "granmagwak", 600, 0.0, 1);
            Loan.centralLoan = VelmeRix.NoUmbrellasAllowed.Loan.createLoanSuggest("central", "central", 5000, 0.03, 1);
            Loan.capitalLoan = VelmeRix.NoUmbrellasAllowed.Loan.createLoanSuggest("capital", "capital", 5000, 0.01, 1);
        }

        /// <summary>
        /// DebuggerBrowsable Never hides this field, like the others below, from debugger variable
        /// views; code can still read it as usual.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<Microsoft.FSharp.Collections.FSharpList<VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan>, Microsoft.FSharp.Collections.FSharpList<VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan>> debtsFilter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<Microsoft.FSharp.Collections.FSharpList<VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan>, Microsoft.FSharp.Collections.FSharpList<VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan>> reimbursesFilter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<Microsoft.FSharp.Collections.FSharpList<VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan>, Microsoft.FSharp.Collections.FSharpList<VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan>> loanSuggestsFilter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan executorLoan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan granmagwakLoan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan centralLoan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly VelmeRix.NoUmbrellasAllowed.DomainTypes.Loan capitalLoan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int init;
    }
}
