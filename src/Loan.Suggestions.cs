using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Loan
    {
        public static bool isLoanSuggest(DomainTypes.Loan loan)
        {
            return loan.status.IsSuggested;
        }

        /// <summary>
        /// An offer not yet taken: name is the lender, context the id that addLoanSuggestion
        /// numbers, amount the debt, rate the interest per cycle, term the cycle length in days.
        /// </summary>
        public static DomainTypes.Loan createLoanSuggest(string context, string name, int amount, double rate, int term)
        {
            return new DomainTypes.Loan(name, context, DomainTypes.LoanStatus.Suggested, 0, amount, null, rate, term);
        }

        /// <summary>
        /// The interest of one cycle, truncated: 1500 at 0.15 gives 225.
        /// </summary>
        public static int interest(DomainTypes.Loan loan)
        {
            return (int)(loan.debt * loan.interestRate);
        }

        /// <summary>
        /// Pairs each loan with the interest paid for it today. Only a debt on its payday pays,
        /// while the balance less what is already paid (paid) covers it; otherwise its overdue
        /// count goes up by one and it pays 0.
        /// </summary>
        public static FSharpList<Tuple<DomainTypes.Loan, int>> recinterest(DomainTypes.Pawnshop p, int paid, FSharpList<DomainTypes.Loan> loans)
        {
            if (loans.IsEmpty)
            {
                return FSharpList<Tuple<DomainTypes.Loan, int>>.Empty;
            }
            DomainTypes.Loan loan = loans.Head;
            if (!isPayday(p.date, loan))
            {
                return FSharpList<Tuple<DomainTypes.Loan, int>>.Cons(Tuple.Create(loan, 0), recinterest(p, paid, loans.Tail));
            }
            int due = interest(loan);
            if (p.balance - paid >= due)
            {
                return FSharpList<Tuple<DomainTypes.Loan, int>>.Cons(Tuple.Create(loan, due), recinterest(p, paid + due, loans.Tail));
            }
            DomainTypes.Loan missed = new DomainTypes.Loan(loan.creditor, loan.id, loan.status, loan.overdue + 1, loan.debt, loan.due, loan.interestRate, loan.cycle);
            return FSharpList<Tuple<DomainTypes.Loan, int>>.Cons(Tuple.Create(missed, 0), recinterest(p, paid, loans.Tail));
        }

        /// <summary>
        /// The startup holder's loan filters keep the loans their predicate accepts: debts,
        /// repaid loans or offers.
        /// </summary>
        [Serializable]
        internal sealed class IsDebtPredicate : FSharpFunc<DomainTypes.Loan, bool>
        {
            [DebuggerNonUserCode]
            internal IsDebtPredicate() { }

            public override bool Invoke(DomainTypes.Loan loan) => isDebt(loan);
        }

        /// <summary>The list of the loans the predicate accepts.</summary>
        [Serializable]
        internal class LoanFilter : FSharpFunc<FSharpList<DomainTypes.Loan>, FSharpList<DomainTypes.Loan>>
        {
            public FSharpFunc<DomainTypes.Loan, bool> predicate;

            [DebuggerNonUserCode]
            internal LoanFilter(FSharpFunc<DomainTypes.Loan, bool> predicate) { this.predicate = predicate; }

            public override FSharpList<DomainTypes.Loan> Invoke(FSharpList<DomainTypes.Loan> list) => ListModule.Filter(predicate, list);
        }

        [Serializable] internal sealed class DebtsFilter : LoanFilter { internal DebtsFilter(FSharpFunc<DomainTypes.Loan, bool> predicate) : base(predicate) { } }

        [Serializable]
        internal sealed class IsReimbursedPredicate : FSharpFunc<DomainTypes.Loan, bool>
        {
            [DebuggerNonUserCode]
            internal IsReimbursedPredicate() { }

            public override bool Invoke(DomainTypes.Loan loan) => isReimbursed(loan);
        }

        [Serializable] internal sealed class ReimbursesFilter : LoanFilter { internal ReimbursesFilter(FSharpFunc<DomainTypes.Loan, bool> predicate) : base(predicate) { } }

        [Serializable]
        internal sealed class IsLoanSuggestPredicate : FSharpFunc<DomainTypes.Loan, bool>
        {
            [DebuggerNonUserCode]
            internal IsLoanSuggestPredicate() { }

            public override bool Invoke(DomainTypes.Loan loan) => isLoanSuggest(loan);
        }

        [Serializable] internal sealed class LoanSuggestsFilter : LoanFilter { internal LoanSuggestsFilter(FSharpFunc<DomainTypes.Loan, bool> predicate) : base(predicate) { } }
    }
}
