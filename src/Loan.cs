/*
 * Computes loan queries and state changes for a pawnshop game state, treating each
 * DomainTypes.Pawnshop and Loan as immutable: every change returns a new Pawnshop with the fields
 * copied and only balance, globalVars or loans replaced. A loan moves from a suggestion to
 * Indebted through acceptLoan, then to Reimbursed through reimburseDebt or to Aborted through
 * abortLoan. Those statuses carry the day numbers that the payday checks and the today filters
 * compare against Pawnshop.date. Repaying a loan goes through onReimburse, which offers a
 * follow-up suggestion from the same creditor, and startCapital and startCentral seed the first
 * suggestions. estate values the shop as inventory plus balance minus outstanding debt, and that
 * value also sizes the darcy offer.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using static VelmeRix.NoUmbrellasAllowed.GeneralUtils;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class Loan
    {

        /// <summary>
        /// True only for the Indebted status; amountDebt, estate and the debts filter use the same
        /// status test.
        /// </summary>
        public static bool isDebt(DomainTypes.Loan loan)
        {
            if (loan.status.IsIndebted)
            {
                return true;
            }
            return false;
        }
        public static bool isReimbursed(DomainTypes.Loan loan)
        {
            if (loan.status.IsReimbursed)
            {
                return true;
            }
            return false;
        }
        public static bool isAborted(DomainTypes.Loan loan)
        {
            if (loan.status.IsAborted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Curried F# function that keeps the Indebted loans of a list in their original order;
        /// reimburses and loanSuggests below follow the same pattern with their own predicates.
        /// </summary>
        public static FSharpFunc<FSharpList<DomainTypes.Loan>, FSharpList<DomainTypes.Loan>> debts { get; } = FuncConvert.FromFunc<FSharpList<DomainTypes.Loan>, FSharpList<DomainTypes.Loan>>(list => Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, bool>(loan => isDebt(loan)), list));

        public static FSharpFunc<FSharpList<DomainTypes.Loan>, FSharpList<DomainTypes.Loan>> reimburses { get; } = FuncConvert.FromFunc<FSharpList<DomainTypes.Loan>, FSharpList<DomainTypes.Loan>>(list => Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, bool>(loan => isReimbursed(loan)), list));

        public static FSharpFunc<FSharpList<DomainTypes.Loan>, FSharpList<DomainTypes.Loan>> loanSuggests { get; } = FuncConvert.FromFunc<FSharpList<DomainTypes.Loan>, FSharpList<DomainTypes.Loan>>(list => Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, bool>(loan => isLoanSuggest(loan)), list));

        /// <summary>
        /// Outstanding principal of one loan: debt while Indebted and 0 for any other status, so it
        /// can be summed over a whole loan list.
        /// </summary>
        public static int amountDebt(DomainTypes.Loan loan)
        {
            if (loan.status.IsIndebted)
            {
                return loan.debt;
            }
            return 0;
        }

        /// <summary>
        /// Loans repaid on the shop's current day. reimburseDebt builds Reimbursed with the loan
        /// day first and the repayment day second, so item2 is the value compared with p.date.
        /// </summary>
        public static FSharpList<DomainTypes.Loan> reimbursedToday(DomainTypes.Pawnshop p)
        {
            return Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, bool>((DomainTypes.Loan l) =>
            {
                if (l.status.IsReimbursed)
                {
                    var r = (LoanStatus.Reimbursed)l.status;
                    return p.date == r.item2;
                }
                else
                    return false;
            }), p.loans);
        }
        /// <summary>
        /// Works like reimbursedToday for Aborted loans, whose item2 is the today value that was
        /// passed to abortLoan.
        /// </summary>
        public static FSharpList<DomainTypes.Loan> abortedToday(DomainTypes.Pawnshop p)
        {
            return Microsoft.FSharp.Collections.ListModule.Filter<DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, bool>((DomainTypes.Loan l) =>
            {
                if (l.status.IsAborted)
                {
                    var i = (LoanStatus.Aborted)l.status;
                    var today = i.item2;
                    return p.date == today;
                }
                else
                    return false;
            }), p.loans);
        }

        /// <summary>
        /// Sums the inventory preprice values as a double, adds the balance, then truncates toward
        /// zero with the int cast; for example, prices 10.5 and 20.7 with balance 100 give 131.2,
        /// returned as 131.
        /// </summary>
        public static int estateIgnoringLoans(DomainTypes.Pawnshop p)
        {
            return (int)(Microsoft.FSharp.Collections.ListModule.Fold<Inven, double>(
                FuncConvert.FromFunc<double, Inven, double>((double sum, Inven inven) => sum + inven.preprice), 0d, p.inven) + p.balance);
        }

        /// <summary>
        /// Only Indebted loans reduce the value; suggested, repaid or aborted loans subtract
        /// nothing. For example, estateIgnoringLoans 1000 with one indebted loan of 300 and one
        /// repaid loan of 500 gives 700.
        /// </summary>
        public static int estate(DomainTypes.Pawnshop p)
        {
            return estateIgnoringLoans(p) - Microsoft.FSharp.Collections.ListModule.Fold<DomainTypes.Loan, int>(
                FuncConvert.FromFunc<int, DomainTypes.Loan, int>((int x, DomainTypes.Loan l) => {
                    if (l.status.IsIndebted)
                    {
                        return x + l.debt;
                    }
                    else
                        return x;
                }), 0, p.loans);
        }

        /// <summary>
        /// Puts a copy of the loan at the head of the list under a new id: the loan's own id
        /// followed by the integer getIntGlobalVar0 reads for that id from the context that
        /// contextPlusPlus returns. That context's globalVars replace the shop's, so the stored
        /// value carries over to the next suggestion.
        /// </summary>
        public static DomainTypes.Pawnshop addLoanSuggestion(DomainTypes.Loan loan, DomainTypes.Pawnshop pawnshop)
        {
            var newCtx = GeneralUtils.contextPlusPlus(loan.id, pawnshop);
            string context = loan.id + GeneralUtils.getIntGlobalVar0(loan.id, newCtx);
            return new DomainTypes.Pawnshop(pawnshop.balance
        , pawnshop.visitors
        , newCtx.globalVars
        , pawnshop.history
        , pawnshop.estates
        , FSharpList<DomainTypes.Loan>.Cons(new DomainTypes.Loan(loan.creditor, context, loan.status, loan.overdue, loan.debt, loan.due, loan.interestRate, loan.cycle), pawnshop.loans)
        , pawnshop.inven
        , pawnshop.display
        , pawnshop.date
        , pawnshop.cardList);
        }

        /// <summary>
        /// Credits the full debt to the balance and turns each list entry that Equals the given
        /// loan into Indebted, dated with the shop's current day.
        /// </summary>
        public static DomainTypes.Pawnshop acceptLoan(DomainTypes.Loan loan, DomainTypes.Pawnshop pawnshop)
        {
            return new DomainTypes.Pawnshop(
            pawnshop.balance + loan.debt
             , pawnshop.visitors
             , pawnshop.globalVars
             , pawnshop.history
             , pawnshop.estates
             , Microsoft.FSharp.Collections.ListModule.Map<DomainTypes.Loan, DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, DomainTypes.Loan>((l) =>
             {
                 if (l.Equals(loan))
                 {
                     // This Indebted date becomes the loan date that reimburseDebtPrice, isPayday
                     // and the later Aborted or Reimbursed ranges count from.
                     return new DomainTypes.Loan(loan.creditor, loan.id, LoanStatus.NewIndebted(pawnshop.date), loan.overdue, loan.debt, loan.due, loan.interestRate, loan.cycle);
                 }
                 else
                     return l;
             }), pawnshop.loans)
             , pawnshop.inven
             , pawnshop.display
             , pawnshop.date
             , pawnshop.cardList);
        }

        /// <summary>
        /// Amount due to close an Indebted loan on day today; any other status throws
        /// CoreException.
        /// </summary>
        public static int reimburseDebtPrice(DomainTypes.Loan loan, int today)
        {
            if(loan.status.IsIndebted)
            {
                // The Indebted case holds the day the loan was accepted, as set by acceptLoan.
                var ld = (LoanStatus.Indebted)loan.status;
                var loanDate = ld.item;
                // The whole number of periods elapsed uses cycle as the period length. For
                // example, a loan taken on day 3 with cycle 2, repaid on day 8, gives (8 - 3) / 2
                // = 2.
                var term = (today - loanDate) / loan.cycle;
                // On a zero-period repayment the interest is added once. Otherwise it is
                // multiplied by overdue (the missed payments), not by the elapsed period count.
                if (term == 0)
                    return loan.debt + interest(loan);
                else
                    return loan.debt + interest(loan) * loan.overdue;
            }
            throw new CoreException("빌리지도 않은 돈을 갚으려 하지 마십시오.");
        }

        /// <summary>
        /// Returns only the changed loan and leaves any shop's list as it is. Aborted keeps the
        /// original loan date as its start and today as its end, which is the window isOrWasPayday
        /// checks. Loans that are not Indebted throw CoreException.
        /// </summary>
        public static DomainTypes.Loan abortLoan(DomainTypes.Loan loan, int today)
        {
            if(isDebt(loan))
            {
                var ld = (LoanStatus.Indebted)loan.status;
                var ldate = ld.item;
                return new DomainTypes.Loan(loan.creditor, loan.id, LoanStatus.NewAborted(ldate,today), loan.overdue, loan.debt, loan.due, loan.interestRate, loan.cycle);
            }
            throw new CoreException("빌리지도 않은 돈을 삭제하려 하지 마시죠");
        }

        public static bool isPayday(int today, DomainTypes.Loan loan)
        {
            if(loan.status.IsIndebted)
            {
                var ld = (LoanStatus.Indebted)loan.status;
                var ldate = ld.item;
                // Day counting is inclusive of the loan date. With a loan on day 3 and cycle 2,
                // paydays fall on days 4, 6, 8 and so on, because (4 - 3 + 1) % 2 == 0.
                return (today - ldate + 1) % loan.cycle == 0;
            }
            return false;
        }

        /// <summary>
        /// Extends isPayday to closed loans, counting paydays only inside the inclusive range from
        /// the loan date to the abort or repayment day. For example, a loan on day 3 with cycle 2
        /// that was repaid on day 7 has paydays on days 4 and 6, but not on day 8. An Indebted loan
        /// gives false for days before its loan date.
        /// </summary>
        public static bool isOrWasPayday(int today, DomainTypes.Loan loan)
        {
            if(loan.status.IsAborted)
            {
                var la = (LoanStatus.Aborted)loan.status;
                var from = la.item1;
                var to = la.item2;
                if (today >= from && today <= to)
                {
                    return (today - from + 1) % loan.cycle == 0;
                }
                else
                    return false;
            }
            if (loan.status.IsReimbursed)
            {
                var lr = (LoanStatus.Reimbursed)loan.status;
                var from = lr.item1;
                var to = lr.item2;
                if (today >= from && today <= to)
                {
                    return (today - from + 1) % loan.cycle == 0;
                }
                else
                    return false;
            }
            if (loan.status.IsIndebted)
            {
                var ld = (LoanStatus.Indebted)loan.status;
                var ldate = ld.item;
                if(today >= ldate)
                    return (today - ldate + 1) % loan.cycle == 0;
            }
            return false;
        }

        public static DomainTypes.Loan darcyLoan(DomainTypes.Pawnshop p)
        {
            // Integer division floors half the estate to a multiple of 100, and the result is
            // raised to at least 500. For example, estate 1250 gives 1250 / 200 = 6, so 600;
            // estate 999 gives 400, raised to 500. Zero or negative estates also end at 500.
            var e100 = estate(p) / 200 * 100;
            var amount = (e100 > 500) ? e100 : 500;
            return createLoanSuggest("darcy","darcy",amount,0.025,1);
        }

        /// <summary>
        /// Fixed templates built once; addLoanSuggestion gives each offered copy its own id.
        /// </summary>
        public static DomainTypes.Loan executor { get; } = createLoanSuggest("executor", "executor", 500, 0.025, 2);
        public static DomainTypes.Loan gran { get; } = createLoanSuggest("granmagwak", "granmagwak", 500, 0.025, 2);
        public static DomainTypes.Loan central { get; } = createLoanSuggest("central", "central", 100, 0.02,1);

        /// <summary>
        /// Steps the next capital offer up from the previous loan's debt along 5000, 8000, 12000,
        /// 17000, 23000. Any other amount, including 23000 itself, leads to 23000.
        /// </summary>
        public static DomainTypes.Loan capital(DomainTypes.Loan prev)
        {
            string context = "capital", name = "capital";
            int amt = prev.debt;
            switch (amt)
            {
                case 5000:
                    amt = 8000;
                    break;
                case 8000:
                    amt = 12000;
                    break;
                case 12000:
                    amt = 17000;
                    break;
                case 17000:
                    amt = 23000;
                    break;
                default:
                    amt = 23000;
                    break;

            }
                return createLoanSuggest(context, name, amt, 0.02, 1);
        }

        public static DomainTypes.Loan initCapital { get; } = createLoanSuggest("capital", "capital", 5000, 0.02, 1);
        /// <summary>
        /// Adds the first capital offer only when no loan of any status in the list has creditor
        /// "capital", so repeated calls do nothing while such a loan is present.
        /// </summary>
        public static DomainTypes.Pawnshop startCapital(DomainTypes.Pawnshop p)
        {
            if (!Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, bool>((l) => (System.String.Equals(l.creditor, "capital"))), p.loans))
                return addLoanSuggestion(initCapital, p);
            return p;
        }
        /// <summary>
        /// Applies the same creditor check as startCapital, for "central".
        /// </summary>
        public static DomainTypes.Pawnshop startCentral(DomainTypes.Pawnshop p)
        {
            if (!Microsoft.FSharp.Collections.ListModule.Exists<DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, bool>((l) => (System.String.Equals(l.creditor, "central"))), p.loans))
                return addLoanSuggestion(central, p);
            return p;
        }

        /// <summary>
        /// Offers a follow-up after a repayment by testing substrings of the repaid loan's id in
        /// the order darcy, executor, granmagwak, central, capital. The first match wins, and an id
        /// containing none of them adds nothing. The darcy offer is re-sized from the current
        /// estate, capital steps up through capital, and executor and granmagwak stop once the day
        /// reaches 25.
        /// </summary>
        public static DomainTypes.Pawnshop onReimburse(DomainTypes.Loan loan, DomainTypes.Pawnshop pawnshop)
        {
            var ctx = loan.id;
            if (ctx.Contains("darcy"))
            {
                    return addLoanSuggestion(darcyLoan(pawnshop), pawnshop);
            }
            if (ctx.Contains("executor"))
            {
                if (pawnshop.date >= 25) return pawnshop;
                    return addLoanSuggestion(executor, pawnshop);
            }
            if (ctx.Contains("granmagwak"))
            {
                if (pawnshop.date >= 25) return pawnshop;
                    return addLoanSuggestion(gran, pawnshop);
            }
            if (ctx.Contains("central"))
            {
                    return addLoanSuggestion(central, pawnshop);
            }
            if (ctx.Contains("capital"))
            {
                    return addLoanSuggestion(capital(loan), pawnshop);
            }
            return pawnshop;
        }

        public static DomainTypes.Pawnshop reimburseDebt(DomainTypes.Loan loan, DomainTypes.Pawnshop pawnshop)
        {
            // This guard compares the principal with the balance before the status is checked, so
            // a loan that is not Indebted but whose debt exceeds the balance throws this message
            // rather than the one at the end.
            if (loan.debt > pawnshop.balance)
                throw new CoreException("balance < debt");

            if (loan.status.IsIndebted)
            {
                var id = (LoanStatus.Indebted)loan.status;

                // The loan date is kept so the Reimbursed status records both the start day and
                // the repayment day.
                var date = id.item;
                // onReimburse receives the already updated shop, so a darcy follow-up is sized
                // from the estate after payment.
                return onReimburse(loan, new DomainTypes.Pawnshop(
                    pawnshop.balance - reimburseDebtPrice(loan, pawnshop.date),
                    pawnshop.visitors,
                    pawnshop.globalVars,
                    pawnshop.history,
                    pawnshop.estates,
                    Microsoft.FSharp.Collections.ListModule.Map<DomainTypes.Loan, DomainTypes.Loan>(FuncConvert.FromFunc<DomainTypes.Loan, DomainTypes.Loan>((l) =>
                            {
                                // Entries are matched by id rather than by full equality, so a
                                // passed loan whose other fields differ from its list entry still
                                // replaces that entry.
                                if (System.String.Equals(l.id, loan.id))
                                {
                                    return new DomainTypes.Loan(loan.creditor, loan.id, LoanStatus.NewReimbursed(date, pawnshop.date), loan.overdue, loan.debt, loan.due, loan.interestRate, loan.cycle);
                                }
                                else
                                    return l;
                            }), pawnshop.loans), //reimburse loanstat
                    pawnshop.inven,
                    pawnshop.display,
                    pawnshop.date,
                    pawnshop.cardList)
                    );
            }
            throw new CoreException("빌리지도 않은 돈을 갚으려 하지 마십시오.");
        }

        /// <summary>
        /// Subtracts from the balance the sum of the second items of the pairs recinterest returns,
        /// and keeps their first items as the new loan list.
        /// </summary>
        public static DomainTypes.Pawnshop payInterests(DomainTypes.Pawnshop pawnshop)
        {
            // The history is sorted by interest before it goes to recinterest. The returned list
            // of (loan, amount) pairs replaces the whole loan history, so the order of loans
            // changes after each call.
            var indbt = recinterest(pawnshop, 0, Microsoft.FSharp.Collections.ListModule.SortBy<DomainTypes.Loan, int>(FuncConvert.FromFunc<DomainTypes.Loan, int>(loan => interest(loan)), pawnshop.loans));
            return new DomainTypes.Pawnshop(
                pawnshop.balance - Microsoft.FSharp.Collections.ListModule.Fold<Tuple<DomainTypes.Loan, int>, int>(FuncConvert.FromFunc<int, Tuple<DomainTypes.Loan, int>, int>((int sum, Tuple<DomainTypes.Loan, int> l) => sum + l.Item2), 0, indbt),
                pawnshop.visitors,
                pawnshop.globalVars,
                pawnshop.history,
                pawnshop.estates,
                Microsoft.FSharp.Collections.ListModule.Map<Tuple<DomainTypes.Loan, int>, DomainTypes.Loan>(FuncConvert.FromFunc<Tuple<DomainTypes.Loan, int>, DomainTypes.Loan>(l => l.Item1), indbt),
                pawnshop.inven,
                pawnshop.display,
                pawnshop.date,
                pawnshop.cardList);
        }
    }
}
