/*
 * Builds the list of info cards shown for an item. generateInfo filters item.cards with a
 * keep-rule chosen by the shopkeeper's personality, may pass each kept card through replaceCard
 * for the pawnshop, and then swaps generic material and jewel cards for matching cards from
 * item.info. The nested classes are F# function objects that hold the item, pawnshop or predicate
 * a step needs and feed them to ListModule filter and map calls. randomElement picks a list entry
 * by giving each one a fresh Guid.
 */
using System;
using System.Linq;
using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class GenerativeInfoscreen
    {
		public static FSharpMap<string, FSharpList<string>> mistaken {
			get { return StartupCode.NoUmbrellasAllowed.GenerativeInfoscreen.mistaken; }
		}
		/// <summary>
		/// Each entry is keyed by a newly generated Guid from computeGuid, and MinBy returns the
		/// entry with the smallest key, so repeated calls on the same list can return different
		/// entries. ListModule.MinBy throws on an empty list, so callers must pass at least one
		/// string.
		/// </summary>
		public static string randomElement(FSharpList<string> list) {
			FSharpList<string> ts = list;
			FSharpFunc<string, Guid> computeGuid = new GenerativeInfoscreen.computeGuid();
			return  ListModule.MinBy<string, Guid>(computeGuid, ts);
		}
		/// <summary>
		/// Only a card whose category is exactly "material" is swapped; every other card is returned
		/// unchanged.
		/// </summary>
		public static DomainTypes.Card replaceMaterial(Item item, DomainTypes.Card card) {
            if (!string.Equals(card.category, "material"))
			{
				return card;
			}
			else
			{
				// TryFind returns the first card in item.info whose category is "material". F#
				// represents None as null here, so the null check is how a missing match is
				// detected.
				FSharpOption<DomainTypes.Card> found = ListModule.TryFind<DomainTypes.Card>(new computeCond(), item.info);
				return found == null ? card : found.Value;
			}
		}

		public static DomainTypes.Card replaceJewel(Item item, DomainTypes.Card card) {
            if (!string.Equals(card.category, "jewel"))
			{
				return card;
			}
			else
			{
				// Same rule as replaceMaterial: the first "jewel" card in item.info wins, and with
				// none the generic card stays.
				FSharpOption<DomainTypes.Card> found = ListModule.TryFind<DomainTypes.Card>(new isJewel(), item.info);
				return found == null ? card : found.Value;
			}
		}

		/// <summary>
		/// Steps run in a fixed order: filter by personality, then the shop's adjustment, then the
		/// material and jewel swaps. The swapped-in cards come from item.info, so they are never
		/// filtered or passed through replaceCard.
		/// </summary>
		public static FSharpList<DomainTypes.Card> generateInfo(DomainTypes.Pawnshop pawnshop, Item item, DomainTypes.Personality personality) {
			// Both closures hold the same item, so both swaps search the same item.info.
			FSharpFunc<DomainTypes.Card, DomainTypes.Card> cardFunc = ((FSharpFunc<DomainTypes.Card, DomainTypes.Card>) new GenerativeInfoscreen.cardFunc1(item));
			FSharpFunc<DomainTypes.Card, DomainTypes.Card> cardFunc2 = ((FSharpFunc<DomainTypes.Card, DomainTypes.Card>) new GenerativeInfoscreen.cardFunc2(item));
			FSharpFunc<DomainTypes.Card, bool> computePred1 = new GenerativeInfoscreen.computePred();
			FSharpFunc<DomainTypes.Card, bool> computePred2 = new GenerativeInfoscreen.computePred2();
			FSharpFunc<DomainTypes.Card, DomainTypes.Card> x = cardFunc;
			FSharpFunc<DomainTypes.Card, DomainTypes.Card> y = cardFunc2;
			// composeCards runs x before y, so the material swap happens first. For example, a
			// generic "material" card becomes the first "material" card from item.info. That
			// card's category is still "material", so replaceJewel then returns it unchanged.
			FSharpFunc<DomainTypes.Card, DomainTypes.Card> x2 = ((FSharpFunc<DomainTypes.Card, DomainTypes.Card>) new composeCards(x, y));
			FSharpList<DomainTypes.Card> list;
			FSharpList<DomainTypes.Card> ts = item.cards;
			FSharpFunc<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>> u;
			// Both branches build a list filter of the same shape and differ only in the
			// predicate: computePred2 for Shady and computePred for every other personality.
			switch (personality)
			{
				case DomainTypes.Personality.Shady:
				{
					u = ((FSharpFunc<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>) new filterShady(computePred2));
					break;
				}
				default:
				{
					u =  ((FSharpFunc<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>) new GenerativeInfoscreen.compose4Fun(computePred1));
					break;
				}
			}
			// Filtering happens before the per-shop adjustment and the swaps, so cards dropped
			// here never reach replaceCard.
			list = u.Invoke(ts);
			FSharpList<DomainTypes.Card> list2 = list;
			FSharpList<DomainTypes.Card> list3;
			// Shops with date equal to 1 and Shady shopkeepers skip the per-shop adjustment and
			// keep the filtered cards as they are.
			if (pawnshop.date == 1)
			{
				list3 = list2;
			}
			else if (personality == DomainTypes.Personality.Shady)
			{
				list3 = list2;
			}
			else
			{
				FSharpList<DomainTypes.Card> list4 = list2;
				// The pawnshop is captured once and used for every card in the mapped list.
				FSharpFunc<DomainTypes.Card, DomainTypes.Card> func = ((FSharpFunc<DomainTypes.Card, DomainTypes.Card>) new GenerativeInfoscreen.func(pawnshop));
				list3 = Microsoft.FSharp.Collections.ListModule.Map<DomainTypes.Card, DomainTypes.Card>(((FSharpFunc<DomainTypes.Card, DomainTypes.Card>) func), list4);
			}
			// The material and jewel swaps apply to every branch above, including date 1 and Shady
			// shops.
			return  Microsoft.FSharp.Collections.ListModule.Map<DomainTypes.Card, DomainTypes.Card>(((FSharpFunc<DomainTypes.Card, DomainTypes.Card>) x2), list3);
		}
		
		[Serializable]
		internal sealed class computeGuid : FSharpFunc<string, Guid>
		{
	        /// <summary>
	        /// The string argument is ignored, so the ordering produced by randomElement does not
	        /// depend on the entries' contents.
	        /// </summary>
	        public override Guid Invoke(string arg) {
	            return Guid.NewGuid();
	        }
		}	
		
		[Serializable]
		internal sealed class computeCond : FSharpFunc<DomainTypes.Card, bool>
		{
	        public override bool Invoke(DomainTypes.Card c) {
				// string.Equals here is an ordinal, case-sensitive comparison, so "Material" or a
				// null category does not match.
				return string.Equals(c.category, "material");
	        }
		}
		
		
		[Serializable]
		internal sealed class isJewel : FSharpFunc<DomainTypes.Card, bool>
		{
	        public override bool Invoke(DomainTypes.Card c) {
				// Uses the same ordinal, case-sensitive match as computeCond, with "jewel" as the
				// target.
				return string.Equals(c.category, "jewel");
	        }
		}	
		
		[Serializable]
		internal sealed class computePred : FSharpFunc<DomainTypes.Card, bool>
		{
	        /// <summary>
	        /// Keep-rule for non-Shady shopkeepers. LocationHint, Price and Quota cards are always
	        /// dropped. Category cards stay only when tier is 0 and category is not "art". Condition
	        /// cards stay only when category is "condition" and tier is 0. Physics and all other tags are
	        /// kept.
	        /// </summary>
	        public override bool Invoke(DomainTypes.Card card) {
				// The decision depends only on the union tag, tier and category. For example, a
				// Category card with tier 0 and category "art" falls to the Category case, passes
				// the tier test, and is dropped by the "art" check.
				switch (card.cardColor.Tag)
				{
				    case Category.Tags.LocationHint:
				    {
						return false;
				    }
				    case Category.Tags.Price:
				    {
						return false;
				    }
				    case Category.Tags.Quota:
				    {
						return false;
				    }
				    case Category.Tags.Category:
				    {
				        if (!(card.tier == 0))
						{
							return false;
						}
						else
						{
							return !string.Equals(card.category, "art");
						}
				    }
				    
				    case Category.Tags.Condition:
				    {
				        if (!string.Equals(card.category, "condition"))
						{
							return false;
						}
						else
						{
							return card.tier == 0;
						}
				    }
				    
				    // Physics returns the same result as the default case, so removing this case
				    // would not change the result.
				    case Category.Tags.Physics:
				    {
				        return true;
				    }
				    
				    default:
				    {
				        return true;
				    }
				}
			}
		}
				
		[Serializable]
		internal sealed class computePred2 : FSharpFunc<DomainTypes.Card, bool>
		{
	        /// <summary>
	        /// Stricter keep-rule for Shady shopkeepers: only Physics cards, and Category cards
	        /// with tier 0 whose category is not "art", survive. Everything else is dropped.
	        /// </summary>
	        public override bool Invoke(DomainTypes.Card card) {
				// Shared cases match computePred exactly. The difference is in the default:
				// Condition cards and any tag not listed here are dropped, even Condition cards
				// with tier 0.
				switch (card.cardColor.Tag)
				{
				    case Category.Tags.Physics:
				    {
				        return true;
				    }
				    
				    case Category.Tags.Category:
				    {
				        if (!(card.tier == 0))
						{
							return false;
						}
						else
						{
							return !string.Equals(card.category, "art");
						}
				    }
				    
				    default:
				    {
				        return false;
				    }
				}
			}
		}
		
		[Serializable]
		internal sealed class composeCards : FSharpFunc<DomainTypes.Card, DomainTypes.Card>
		{
	        /// <summary>
	        /// func1 is applied first and func2 receives its result.
	        /// </summary>
	        public FSharpFunc<DomainTypes.Card, DomainTypes.Card> func1;
	        public FSharpFunc<DomainTypes.Card, DomainTypes.Card> func2;

	        public composeCards(FSharpFunc<DomainTypes.Card, DomainTypes.Card> func1, FSharpFunc<DomainTypes.Card, DomainTypes.Card> func2) {
	            this.func1 = func1;
	            this.func2 = func2;
	        }

	        public override DomainTypes.Card Invoke(DomainTypes.Card x) {
	            return func2.Invoke(func1.Invoke(x));
	        }
		}
		
		[Serializable]
		internal sealed class cardFunc1 : FSharpFunc<DomainTypes.Card, DomainTypes.Card>
		{
			/// <summary>
			/// Holds the item whose info list replaceMaterial searches for each card.
			/// </summary>
			public Item item;

	        public cardFunc1(Item item) {
	            this.item = item;
	        }

	        public override DomainTypes.Card Invoke(DomainTypes.Card card) {
				return  replaceMaterial(item, card);
	        }
		}
		
		[Serializable]
		internal sealed class cardFunc2 : FSharpFunc<DomainTypes.Card, DomainTypes.Card>
		{
			/// <summary>
			/// Holds the item whose info list replaceJewel searches for each card.
			/// </summary>
			public Item item;

	        public cardFunc2(Item item) {
	            this.item = item;
	        }

	        public override DomainTypes.Card Invoke(DomainTypes.Card card) {
				return  replaceJewel(item, card);
	        }
		}
		
		[Serializable]
		internal sealed class filterShady : FSharpFunc<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>
		{
	        /// <summary>
	        /// Filter keeps cards for which the predicate returns true and preserves their order.
	        /// </summary>
	        public FSharpFunc<DomainTypes.Card, bool> predicate;
	        
	        public filterShady(FSharpFunc<DomainTypes.Card, bool> predicate) {
	            this.predicate = predicate;
	        }

	        public override FSharpList<DomainTypes.Card> Invoke(FSharpList<DomainTypes.Card> list) {
	            return  ListModule.Filter<DomainTypes.Card>(predicate, list);
	        }
		}
		
		[Serializable]
		internal sealed class compose4Fun : FSharpFunc<FSharpList<DomainTypes.Card>, FSharpList<DomainTypes.Card>>
		{
	        public FSharpFunc<DomainTypes.Card, bool> predicate;
	        
	        public compose4Fun(FSharpFunc<DomainTypes.Card, bool> predicate) {
	            this.predicate = predicate;
	        }

	        /// <summary>
	        /// This body is the same as filterShady's, so the behaviour depends entirely on the
	        /// predicate passed to the constructor.
	        /// </summary>
	        public override FSharpList<DomainTypes.Card> Invoke(FSharpList<DomainTypes.Card> list) {
	            return  ListModule.Filter<DomainTypes.Card>(predicate, list);
	        }
		}
				
		[Serializable]
		internal sealed class func : FSharpFunc<DomainTypes.Card, DomainTypes.Card>
		{
			/// <summary>
			/// Holds the pawnshop from the generateInfo call, so each invocation passes the same
			/// shop to replaceCard.
			/// </summary>
			public DomainTypes.Pawnshop pawnshop;

	        public func(DomainTypes.Pawnshop pawnshop) {
	            this.pawnshop = pawnshop;
	        }

	        public override DomainTypes.Card Invoke(DomainTypes.Card card) {
				return replaceCard(pawnshop, card);
	        }
		}
    }
}
