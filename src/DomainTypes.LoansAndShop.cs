using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
	/// <summary>
	/// The domain types.
	/// </summary>
	public static partial class DomainTypes
	{
		/// <summary>
		/// The status of a loan.
		/// </summary>
		public partial class LoanStatus : IEquatable<DomainTypes.LoanStatus>, IStructuralEquatable, IComparable<DomainTypes.LoanStatus>, IComparable, IStructuralComparable
		{
			internal partial class ReimbursedCase
			{
				/// <summary>
				/// Item1 returns the first value stored in the wrapped Reimbursed case object; the
				/// mapping attribute ties it to field 0 of union case 2, so it must stay in step
				/// with the case's field order.
				/// </summary>
				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
				public int Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item1;
					}
				}

				/// <summary>
				/// Item2 exposes the second stored value of the same wrapped case and maps to field
				/// 1 of case 2.
				/// </summary>
				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 2, 1)]
				public int Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item2;
					}
				}
			}

			/// <summary>
			/// AbortedCase wraps one Aborted instance and exposes its two int fields read-only, the
			/// same way ReimbursedCase does for its case.
			/// </summary>
			[SpecialName]
			internal class AbortedCase
			{
				/// <summary>
				/// The wrapped case instance; it is set once by the constructor, and both
				/// properties read through it.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal DomainTypes.LoanStatus.Aborted _obj;

				[DebuggerNonUserCode]
				public AbortedCase(DomainTypes.LoanStatus.Aborted obj)
				{
					this._obj = obj;
				}

				/// <summary>
				/// Item1 returns the first stored value of the wrapped Aborted case and is mapped
				/// as field 0 of union case 3.
				/// </summary>
				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 3, 0)]
				public int Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item1;
					}
				}

				/// <summary>
				/// Item2 returns the second stored value and is mapped as field 1 of union case 3.
				/// </summary>
				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 3, 1)]
				public int Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item2;
					}
				}
			}
		}

		/// <summary>
		/// A loan.
		/// </summary>
		[Serializable]
		[CompilationMapping(SourceConstructFlags.RecordType)]
		public sealed class Loan : IEquatable<DomainTypes.Loan>, IStructuralEquatable, IComparable<DomainTypes.Loan>, IComparable, IStructuralComparable
		{
			/// <summary>
			/// Backing fields hold the record's eight values in declaration order, which matches
			/// the CompilationMapping index on each public property (creditor 0 through cycle 7).
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal string creditorName;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal string loanId;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal DomainTypes.LoanStatus loanStatus;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal int overdueDays;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal int debtAmount;

			/// <summary>
			/// An absent due value is held as None rather than as a sentinel number, so comparison,
			/// equality and hashing all go through the generic option helpers.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpOption<int> dueDate;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal double interestRateValue;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal int cycleNumber;

			/// <summary>
			/// Each public property only returns its backing field; the record has no setters, so a
			/// changed loan means building a new Loan.
			/// </summary>
			[CompilationMapping(SourceConstructFlags.Field, 0)]
			public string creditor
			{
				get
				{
					return this.creditorName;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 1)]
			public string id
			{
				get
				{
					return this.loanId;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 2)]
			public DomainTypes.LoanStatus status
			{
				get
				{
					return this.loanStatus;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 3)]
			public int overdue
			{
				get
				{
					return this.overdueDays;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 4)]
			public int debt
			{
				get
				{
					return this.debtAmount;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 5)]
			public FSharpOption<int> due
			{
				get
				{
					return this.dueDate;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 6)]
			public double interestRate
			{
				get
				{
					return this.interestRateValue;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 7)]
			public int cycle
			{
				get
				{
					return this.cycleNumber;
				}
			}

			/// <summary>
			/// The constructor stores every argument unchecked: null strings and a None due are
			/// accepted, and the comparison, equality and hash methods below handle them.
			/// </summary>
			public Loan(string creditor, string id, DomainTypes.LoanStatus status, int overdue, int debt, FSharpOption<int> due, double interestRate, int cycle)
			{
                this.creditorName = creditor;
                this.loanId = id;
                this.loanStatus = status;
                this.overdueDays = overdue;
                this.debtAmount = debt;
                this.dueDate = due;
                this.interestRateValue = interestRate;
                this.cycleNumber = cycle;
			}

			/// <summary>
			/// "%+A" prints the record with F# structured formatting, naming each field and
			/// expanding nested values such as the status case and the due option.
			/// </summary>
			public override string ToString()
			{
				return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DomainTypes.Loan, string>>(new PrintfFormat<FSharpFunc<DomainTypes.Loan, string>, Unit, string, string, DomainTypes.Loan>("%+A")).Invoke(this);
			}

			/// <summary>
			/// Orders loans field by field in a fixed order: creditor, id, status, overdue, debt,
			/// due, interest rate, cycle. The first field that differs decides the result, so
			/// moving a field in this chain changes how any sorted collection of loans is ordered.
			/// </summary>
			public int CompareTo(DomainTypes.Loan obj)
			{
				if (this != null)
				{
					int num;
					if (obj != null)
					{
						// The ordinal string comparison may return any negative or positive
						// number, not just -1 or 1, and a null creditor sorts before any non-null
						// one.
						num = string.CompareOrdinal(this.creditorName, obj.creditorName);
						if (num >= 0)
						{
							if (num <= 0)
							{
								// Reached only when the creditors are equal. For example,
								// creditors "A" and "A" with ids "L1" and "L2" stop here with a
								// negative result.
								num = string.CompareOrdinal(this.loanId, obj.loanId);
								if (num >= 0)
								{
									if (num <= 0)
									{
										// The status comparison uses the shared generic comparer,
										// so union cases compare first by case and then by their
										// stored values.
										num = this.loanStatus.CompareTo(obj.loanStatus, LanguagePrimitives.GenericComparer);
										if (num >= 0)
										{
											if (num <= 0)
											{
												// The int fields are compared with explicit branches
												// rather than by subtraction, so values of opposite
												// sign that are far apart cannot overflow and flip
												// the sign.
												int num2 = this.overdueDays;
												int num3 = obj.overdueDays;
												int num4;
												if (num2 < num3)
												{
													num4 = -1;
												}
												else
												{
													num4 = ((num2 > num3) ? 1 : 0);
												}
												num = num4;
												if (num >= 0)
												{
													if (num <= 0)
													{
														int num5 = this.debtAmount;
														int num6 = obj.debtAmount;
														int num7;
														if (num5 < num6)
														{
															num7 = -1;
														}
														else
														{
															num7 = ((num5 > num6) ? 1 : 0);
														}
														num = num7;
														if (num >= 0)
														{
															if (num <= 0)
															{
																// The generic option comparison puts None before any
																// Some value. Two Some values compare by the int
																// they hold.
																num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(LanguagePrimitives.GenericComparer, this.dueDate, obj.dueDate);
																if (num >= 0)
																{
																	if (num <= 0)
																	{
																		// If either rate is NaN, none of the <, > or ==
																		// tests hold, so the last branch passes the two
																		// values to the generic comparer.
																		double num8 = this.interestRateValue;
																		double num9 = obj.interestRateValue;
																		int num10;
																		if (num8 < num9)
																		{
																			num10 = -1;
																		}
																		else if (num8 > num9)
																		{
																			num10 = 1;
																		}
																		else if (num8 == num9)
																		{
																			num10 = 0;
																		}
																		else
																		{
																			num10 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(LanguagePrimitives.GenericComparer, num8, num9);
																		}
																		num = num10;
																		if (num >= 0)
																		{
																			if (num <= 0)
																			{
																				// Cycle is the last tie-breaker. A result of 0 here
																				// means every field compared equal.
																				int num11 = this.cycleNumber;
																				int num12 = obj.cycleNumber;
																				if (num11 < num12)
																				{
																					return -1;
																				}
																				return (num11 > num12) ? 1 : 0;
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// A non-null loan sorts after a null one.
						num = 1;
					}
					return num;
				}
				if (obj == null)
				{
					return 0;
				}
				return -1;
			}

			public int CompareTo(object obj)
			{
                // Casts and delegates to the typed overload, so a null argument returns 1 and a
                // non-Loan argument throws InvalidCastException.
                return CompareTo((DomainTypes.Loan)obj);
			}

			/// <summary>
			/// Uses the same field order as the typed CompareTo, but passes the supplied comparer
			/// into the status, due and NaN-rate comparisons. This lets structural comparison from
			/// the caller reach the nested values.
			/// </summary>
			public int CompareTo(object obj, IComparer comp)
			{
				DomainTypes.Loan loan = (DomainTypes.Loan)obj;
				if (this != null)
				{
					int num;
					if (loan != null)
					{
						num = string.CompareOrdinal(this.creditorName, loan.creditorName);
						if (num >= 0)
						{
							if (num <= 0)
							{
								num = string.CompareOrdinal(this.loanId, loan.loanId);
								if (num >= 0)
								{
									if (num <= 0)
									{
										num = this.loanStatus.CompareTo(loan.loanStatus, comp);
										if (num >= 0)
										{
											if (num <= 0)
											{
												int num2 = this.overdueDays;
												int num3 = loan.overdueDays;
												int num4;
												if (num2 < num3)
												{
													num4 = -1;
												}
												else
												{
													num4 = ((num2 > num3) ? 1 : 0);
												}
												num = num4;
												if (num >= 0)
												{
													if (num <= 0)
													{
														int num5 = this.debtAmount;
														int num6 = loan.debtAmount;
														int num7;
														if (num5 < num6)
														{
															num7 = -1;
														}
														else
														{
															num7 = ((num5 > num6) ? 1 : 0);
														}
														num = num7;
														if (num >= 0)
														{
															if (num <= 0)
															{
																num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(comp, this.dueDate, loan.dueDate);
																if (num >= 0)
																{
																	if (num <= 0)
																	{
																		double num8 = this.interestRateValue;
																		double num9 = loan.interestRateValue;
																		int num10;
																		if (num8 < num9)
																		{
																			num10 = -1;
																		}
																		else if (num8 > num9)
																		{
																			num10 = 1;
																		}
																		else if (num8 == num9)
																		{
																			num10 = 0;
																		}
																		else
																		{
																			num10 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, num8, num9);
																		}
																		num = num10;
																		if (num >= 0)
																		{
																			if (num <= 0)
																			{
																				int num11 = this.cycleNumber;
																				int num12 = loan.cycleNumber;
																				if (num11 < num12)
																				{
																					return -1;
																				}
																				return (num11 > num12) ? 1 : 0;
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					else
					{
						num = 1;
					}
					return num;
				}
				if (loan == null)
				{
					return 0;
				}
				return -1;
			}

			/// <summary>
			/// Folds the fields into one hash in reverse declaration order, from cycle back to
			/// creditor. Each step adds the field's hash and shifted copies of the running value to
			/// the same constant. Starting from 0 with cycle 3, the first step gives that constant
			/// plus 3.
			/// </summary>
			public int GetHashCode(IEqualityComparer comp)
			{
				if (this != null)
				{
					int num = 0;
					// The order of these steps is part of the result, so any change to it changes
					// every stored hash. It must also keep covering the same fields that Equals
					// compares.
					num = -1640531527 + (this.cycleNumber + ((num << 6) + (num >> 2)));
					num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, this.interestRateValue) + ((num << 6) + (num >> 2)));
					num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(comp, this.dueDate) + ((num << 6) + (num >> 2)));
					num = -1640531527 + (this.debtAmount + ((num << 6) + (num >> 2)));
					num = -1640531527 + (this.overdueDays + ((num << 6) + (num >> 2)));
					num = -1640531527 + (this.loanStatus.GetHashCode(comp) + ((num << 6) + (num >> 2)));
					// Null strings add 0 instead of throwing, which matches the null handling in
					// the equality methods.
					num = -1640531527 + (((this.loanId != null) ? this.loanId.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
					return -1640531527 + (((this.creditorName != null) ? this.creditorName.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
				}
				return 0;
			}

			public sealed override int GetHashCode()
			{
				// The default hash routes through the generic equality comparer, so nested status
				// and option values are hashed structurally.
				return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// Structural equality against any object: a non-Loan gives false. The fields are
			/// compared in the same order as CompareTo, using the supplied comparer for the status
			/// and due values.
			/// </summary>
			public bool Equals(object obj, IEqualityComparer comp)
			{
				if (this != null)
				{
					DomainTypes.Loan loan = obj as DomainTypes.Loan;
					if (loan != null)
					{
						DomainTypes.Loan loan2 = loan;
						// The interest rate is compared with ==, so two NaN rates are unequal on
						// this path.
						return string.Equals(this.creditorName, loan2.creditorName) && string.Equals(this.loanId, loan2.loanId) && this.loanStatus.Equals(loan2.loanStatus, comp) && this.overdueDays == loan2.overdueDays && this.debtAmount == loan2.debtAmount && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<int>>(comp, this.dueDate, loan2.dueDate) && this.interestRateValue == loan2.interestRateValue && this.cycleNumber == loan2.cycleNumber;
					}
					return false;
				}
				return obj == null;
			}

			public bool Equals(DomainTypes.Loan obj)
			{
				if (this != null)
				{
					// Unlike the comparer-based overload, this one treats two NaN rates as equal,
					// since x != x holds only for NaN. Rates 0.5 and 0.5 pass the first test, and
					// NaN and NaN pass the second.
					return obj != null && string.Equals(this.creditorName, obj.creditorName) && string.Equals(this.loanId, obj.loanId) && this.loanStatus.Equals(obj.loanStatus) && this.overdueDays == obj.overdueDays && this.debtAmount == obj.debtAmount && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<int>>(this.dueDate, obj.dueDate) && (this.interestRateValue == obj.interestRateValue || (this.interestRateValue != this.interestRateValue && obj.interestRateValue != obj.interestRateValue)) && this.cycleNumber == obj.cycleNumber;
				}
				return obj == null;
			}

			public sealed override bool Equals(object obj)
			{
				// A null or non-Loan argument gives false before any field is read.
				DomainTypes.Loan loan = obj as DomainTypes.Loan;
				return loan != null && this.Equals(loan);
			}
		}

		/// <summary>
		/// The pawnshop.
		/// </summary>
		[Serializable]
		[CompilationMapping(SourceConstructFlags.RecordType)]
		public sealed partial class Pawnshop
		{
			/// <summary>
			/// The shop record holds its whole state in ten immutable fields; F# lists and maps
			/// cannot be changed in place, so each state change is a new Pawnshop built from the
			/// old values.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal double cashBalance;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal double visitorCount;

			/// <summary>
			/// A string-to-string map. Keys are unique, and adding an existing key to an F# map
			/// replaces its value.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpMap<string, string> globalVariables;

			/// <summary>
			/// History is stored as pairs of an int and a Record, kept in list order.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpList<Tuple<int, DomainTypes.Record>> historyEntries;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpList<int> estateIds;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpList<DomainTypes.Loan> loanList;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpList<DomainTypes.Inven> inventoryItems;

			/// <summary>
			/// Each display slot is an option, so an empty slot stays in the list as None and later
			/// slots keep their positions.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpList<FSharpOption<DomainTypes.Display>> displayList;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal int currentDate;

			/// <summary>
			/// Cards are looked up by string key. A key can hold only one card.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal FSharpMap<string, DomainTypes.Card> cardMap;

			[CompilationMapping(SourceConstructFlags.Field, 0)]
			public double balance
			{
				get
				{
					return this.cashBalance;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 1)]
			public double visitors
			{
				get
				{
					return this.visitorCount;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 2)]
			public FSharpMap<string, string> globalVars
			{
				get
				{
					return this.globalVariables;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 3)]
			public FSharpList<Tuple<int, DomainTypes.Record>> history
			{
				get
				{
					return this.historyEntries;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 4)]
			public FSharpList<int> estates
			{
				get
				{
					return this.estateIds;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 5)]
			public FSharpList<DomainTypes.Loan> loans
			{
				get
				{
					return this.loanList;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 6)]
			public FSharpList<DomainTypes.Inven> inven
			{
				get
				{
					return this.inventoryItems;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 7)]
			public FSharpList<FSharpOption<DomainTypes.Display>> display
			{
				get
				{
					return this.displayList;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 8)]
			public int date
			{
				get
				{
					return this.currentDate;
				}
			}

			[CompilationMapping(SourceConstructFlags.Field, 9)]
			public FSharpMap<string, DomainTypes.Card> cardList
			{
				get
				{
					return this.cardMap;
				}
			}

			/// <summary>
			/// Stores the given list and map references directly without copying; this is safe to
			/// share because the F# collections are immutable.
			/// </summary>
			public Pawnshop(double balance, double visitors, FSharpMap<string, string> globalVars, FSharpList<Tuple<int, DomainTypes.Record>> history, FSharpList<int> estates, FSharpList<DomainTypes.Loan> loans, FSharpList<DomainTypes.Inven> inven, FSharpList<FSharpOption<DomainTypes.Display>> display, int date, FSharpMap<string, DomainTypes.Card> cardList)
			{
                this.cashBalance = balance;
                this.visitorCount = visitors;
                this.globalVariables = globalVars;
                this.historyEntries = history;
                this.estateIds = estates;
                this.loanList = loans;
                this.inventoryItems = inven;
                this.displayList = display;
                this.currentDate = date;
                this.cardMap = cardList;
			}

			/// <summary>
			/// Formats the whole shop, including every nested list, map and record, with "%+A". On
			/// a large state this can produce long output.
			/// </summary>
			public override string ToString()
			{
				return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DomainTypes.Pawnshop, string>>(new PrintfFormat<FSharpFunc<DomainTypes.Pawnshop, string>, Unit, string, string, DomainTypes.Pawnshop>("%+A")).Invoke(this);
			}
		}

		/// <summary>
		/// The exception the game logic throws.
		/// </summary>
		[Serializable]
		[CompilationMapping(SourceConstructFlags.Exception)]
		public partial class CoreException : Exception, IStructuralEquatable
		{
			/// <summary>
			/// Holds the single message value. It stays null when the parameterless constructor is
			/// used.
			/// </summary>
			internal string detail;

			[CompilationMapping(SourceConstructFlags.Field, 0)]
			public string Data0
			{
				get
				{
					return this.detail;
				}
			}

			/// <summary>
			/// The value is kept only in the detail field and is not passed to the base Exception,
			/// so the base Message does not carry it.
			/// </summary>
			public CoreException(string data0)
			{
				this.detail = data0;
			}

			public CoreException()
			{
			}

			/// <summary>
			/// Serialization constructor: it hands info and context to the base Exception and reads
			/// nothing into detail.
			/// </summary>
			protected CoreException(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}

			/// <summary>
			/// Hash of a single step over Data0, using the same constant-and-shift step as the
			/// record hashes. A null Data0 contributes 0, so the result is the constant itself.
			/// </summary>
			public int GetHashCode(IEqualityComparer comp)
			{
				if ((object)this != null)
				{
					int num = 0;
					num = -1640531527 + (((this.Data0 != null) ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
					return num;
				}
				return 0;
			}

			public override int GetHashCode()
			{
				return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
			}

			/// <summary>
			/// Two exceptions are equal only when obj is a CoreException with the same Data0
			/// string. Stack trace, inner exception and message are not compared, and any other
			/// exception type gives false.
			/// </summary>
			public bool Equals(object obj, IEqualityComparer comp)
			{
				if ((object)this != null)
				{
					Exception ex = obj as Exception;
					if ((object)ex != null)
					{
						Exception e = ex;
						if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<DomainTypes.CoreException>(ex))
						{
							return string.Equals(this.Data0, ((DomainTypes.CoreException)e).Data0);
						}
					}
					return false;
				}
				return obj == null;
			}
		}
	}
}
