using Microsoft.FSharp.Collections;

namespace VelmeRix.NoUmbrellasAllowed.Shops
{
    public static partial class Scented
    {
        /// <summary>
        /// The flowers 1 to 6 that are neither on the stand (slots 1 to 3) nor the active type.
        /// Six flowers less four leave at least the two that getTwoFlowers takes.
        /// </summary>
        public static FSharpList<int> getAvailableFlowers(DomainTypes.Pawnshop p)
        {
            int slot1 = GeneralUtils.getIntGlobalVar0("Flower.slot1", p);
            int slot2 = GeneralUtils.getIntGlobalVar0("Flower.slot2", p);
            int slot3 = GeneralUtils.getIntGlobalVar0("Flower.slot3", p);
            int active = GeneralUtils.getIntGlobalVar0("Flower.type", p);
            return ListModule.Filter<int>(new FlowerFilter(slot1, slot2, slot3, active), ListModule.OfArray(new int[] { 1, 2, 3, 4, 5, 6 }));
        }

        internal sealed partial class FlowerFilter
        {
            public override bool Invoke(int f)
            {
                return f != slot1 && f != slot2 && f != slot3 && f != active;
            }
        }
    }
}
