using System.Linq;
using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed {
    public static partial class Display {
        // priced below the item's estimate
        public static bool onDiscount(DomainTypes.Display display) {
            return OptionModule.IsSome(display.inven.customPrice) && margin(display) < 0.0;
        }

        // the shop's cards of the item include a rare card
        public static bool isLimited(DomainTypes.Display display) {
            return Infoscreen.hasCategory("rare", display.inven.cardlist);
        }

        // the shop's cards of the item include blue_perfect
        public static bool isNew(DomainTypes.Display display) {
            return Infoscreen.has("blue_perfect", display.inven.cardlist);
        }

        // the number of displays, forced ones left out, whose shop cards pass check
        private static int countDisplays(DomainTypes.Pawnshop p, System.Func<Microsoft.FSharp.Collections.FSharpList<DomainTypes.Card>, bool> check) {
            return p.display.Count(d => OptionModule.IsSome(d) && !d.Value.forced && check(d.Value.inven.cardlist));
        }

        // at least 4 displays hold an item with a history card
        public static bool museum(DomainTypes.Pawnshop p) {
            return countDisplays(p, cards => Infoscreen.hasCategory("history", cards)) >= 4;
        }

        // at least 4 displays hold a popular (blue_pop) item
        public static bool popularStore(DomainTypes.Pawnshop p) {
            return countDisplays(p, cards => Infoscreen.has("blue_pop", cards)) >= 4;
        }
    }
}
