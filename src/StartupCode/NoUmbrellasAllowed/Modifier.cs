/*
 * Builds one fixed F# list of eleven domain modifier values, created once when the static class
 * initializes and shared through a read-only field.
 */
using Microsoft.FSharp.Collections;
using DomainModifier = VelmeRix.NoUmbrellasAllowed.DomainTypes.Modifier;

namespace StartupCode.NoUmbrellasAllowed
{ 
    static class Modifier
    {
        /// <summary>
        /// The list keeps the array's order, and being an F# list it cannot be changed after
        /// creation.
        /// </summary>
        internal static readonly FSharpList<DomainModifier> All = ListModule.OfArray(new[]{DomainModifier.AddedCustomerToday, DomainModifier.AddedCustomerTomorrow, DomainModifier.DeceivingAsBusy, DomainModifier.Rain, DomainModifier.Busy, DomainModifier.Easy, DomainModifier.FrightenedReported, DomainModifier.ConfusedReported, DomainModifier.AngryReported, DomainModifier.FrustratedReported, DomainModifier.DarcyFriend });
    }
}
