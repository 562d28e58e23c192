using Microsoft.FSharp.Core;

namespace VelmeRix.NoUmbrellasAllowed
{
  public static partial class Modifier
  {
    // a customer was promised for today (the flag "Modifier.addedCustomerToday" is set)
    public static bool customerToday(DomainTypes.Haggle h, DomainTypes.Pawnshop p) => GeneralUtils.getBoolGlobalVar("Modifier.addedCustomerToday", p);

    // a customer is promised for tomorrow (the flag "Modifier.addedCustomerTomorrow" is set)
    public static bool customerTomorrow(DomainTypes.Haggle h, DomainTypes.Pawnshop p) => GeneralUtils.getBoolGlobalVar("Modifier.addedCustomerTomorrow", p);

    // reporting has begun once "Report.week" is 1 or more; a missing week counts as 0
    public static bool reportingStarted(DomainTypes.Pawnshop p) => GeneralUtils.getIntGlobalVar0("Report.week", p) >= 1;
  }
}
