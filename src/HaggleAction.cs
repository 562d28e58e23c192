using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
    /// <summary>
    /// Functions over one move of a haggle (DomainTypes.HaggleAction). This module hides the
    /// type's name in the root namespace, so type positions are written DomainTypes.HaggleAction.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class HaggleAction
    {
        /// <summary>
        /// Drops the ticks and keeps the moves in history order (newest first).
        /// </summary>
        public static FSharpList<DomainTypes.HaggleAction> haggleActions(FSharpList<Tuple<int, DomainTypes.HaggleAction>> hc) =>
            ListModule.Map(FSharpFunc<Tuple<int, DomainTypes.HaggleAction>, DomainTypes.HaggleAction>.FromConverter(t => t.Item2), hc);

        /// <summary>
        /// The price of a player or customer offer; 0.0 for any other move.
        /// </summary>
        public static double getSuggestedPrice(DomainTypes.HaggleAction ha)
        {
            if (ha is DomainTypes.HaggleAction.PlayerSuggestPrice p)
                return p.item;
            if (ha is DomainTypes.HaggleAction.CustomerSuggestPrice c)
                return c.item;
            return 0.0;
        }

        public static bool isPlayerSuggestedPrice(DomainTypes.HaggleAction ha) => ha.IsPlayerSuggestPrice;

        public static bool isCustomerSuggestedPrice(DomainTypes.HaggleAction ha) => ha.IsCustomerSuggestPrice;

        /// <summary>
        /// A card the customer takes into their cards changes the price they expect; offers and
        /// refusals do not.
        /// </summary>
        public static bool isPriceChangingAction(DomainTypes.HaggleAction ha) => ha.IsCustomerAcceptCard;

        /// <summary>
        /// The card the player suggested, or None for any other move.
        /// </summary>
        public static FSharpOption<DomainTypes.Card> getSuggestedCard(DomainTypes.HaggleAction ha)
        {
            if (ha is DomainTypes.HaggleAction.PlayerSuggestCard c)
                return FSharpOption<DomainTypes.Card>.Some(c.item);
            return null;
        }

        public static bool isPlayerSuggestedCard(DomainTypes.HaggleAction ha) => ha.IsPlayerSuggestCard;

        /// <summary>
        /// The stamped price; 0.0 for any other move.
        /// </summary>
        public static double getPriceFromStamp(DomainTypes.HaggleAction ha) => ha is DomainTypes.HaggleAction.PriceStamp s ? s.item : 0.0;

        public static bool isPriceStamp(DomainTypes.HaggleAction ha) => ha.IsPriceStamp;
    }
}
