/*
 * Builds seven fixed pairs, each joining a text label to one step instance from the Hue Pipes
 * class that takes a haggle and returns an optional haggle. The static constructor fills every
 * field once, before any of them is first read. Nothing in this class changes the fields after
 * that.
 */
using System;
using HaggleStep = Microsoft.FSharp.Core.FSharpFunc<VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle, Microsoft.FSharp.Core.FSharpOption<VelmeRix.NoUmbrellasAllowed.DomainTypes.Haggle>>;
using HuePipes = VelmeRix.NoUmbrellasAllowed.Personality.Hue.Pipes;

namespace StartupCode.NoUmbrellasAllowed.Personality.Hue
{
    /// <summary>Names of hue suggestions and their implementations.</summary>
    static class Pipes
    {
        internal static readonly Tuple<string, HaggleStep> customerDeclineTwice;

        internal static readonly Tuple<string, HaggleStep> customerNaggingSeveral;

        internal static readonly Tuple<string, HaggleStep> initialSuggest;

        internal static readonly Tuple<string, HaggleStep> playerHasFewCards;

        internal static readonly Tuple<string, HaggleStep> playerAboutToLeave;

        internal static readonly Tuple<string, HaggleStep> firstFake;

        internal static readonly Tuple<string, HaggleStep> reactToChangedSign;

        internal static int initialized;

        static Pipes()
        {
            // Each label is "Hue" followed by a name close to its field's, and all seven labels
            // are distinct. Each step type is instantiated once here, and every reader of a field
            // gets that same instance.
            customerDeclineTwice = Tuple.Create<string, HaggleStep>("HueCustomerDeclineTwice", new HuePipes.CustomerDeclineTwiceStep());
            customerNaggingSeveral = Tuple.Create<string, HaggleStep>("HueCustomerNaggingSeveral", new HuePipes.CustomerNaggingSeveralStep());
            initialSuggest = Tuple.Create<string, HaggleStep>("HueInitialSuggest", new HuePipes.PlayerInitialSuggestStep());
            playerHasFewCards = Tuple.Create<string, HaggleStep>("HuePlayerHasFewCards", new HuePipes.PlayerHasFewCardsStep());
            playerAboutToLeave = Tuple.Create<string, HaggleStep>("HuePlayerAboutToLeave", new HuePipes.PlayerAboutToLeaveStep());
            firstFake = Tuple.Create<string, HaggleStep>("HueFirstFake", new HuePipes.OnFirstFakeStep());
            reactToChangedSign = Tuple.Create<string, HaggleStep>("HueReactToChangedSign", new HuePipes.OnChangedSignStep());
        }
    }
}
