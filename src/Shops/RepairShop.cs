/*
 * Handles item repair keyed by damage cards on an inventory entry. requestFix repairs most items
 * at once through fixItem. An item with the blue_novalue card is instead stored in the global var
 * fixRequest plus a slot number, flagged with the Repair.havePickup context and taken off display.
 * resolveFix later repairs the stored items in slots 1 and 2 and then clears the slots.
 */
namespace VelmeRix.NoUmbrellasAllowed.Shops
{
  using System;
  using static VelmeRix.NoUmbrellasAllowed.DomainTypes;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using VelmeRix.NoUmbrellasAllowed;

  public static class RepairShop
  {
    /// <summary>
    /// Reads inven.cardlist. blue_totallyWrecked rules out repair even if other damage cards are
    /// present. Otherwise blue_fairlydmg or blue_novalue makes the entry fixable, and an entry with
    /// neither is not.
    /// </summary>
    public static bool fixable(Inven inven)
    {
      var t = Infoscreen.has("blue_totallyWrecked", inven.cardlist);
      return t ? false :(Infoscreen.has("blue_fairlydmg", inven.cardlist) ? true : Infoscreen.has("blue_novalue", inven.cardlist));
    }

    public enum FixCase
    {
      Light,
      Fairly,
      NoValue
    }

    /// <summary>
    /// Reads item.cards, unlike fixable. blue_novalue wins over blue_fairlydmg, and anything else
    /// is Light.
    /// </summary>
    public static FixCase getCase(Inven inven)
    {
      var c = inven.item.cards;
      if (Infoscreen.has("blue_novalue", c)) return FixCase.NoValue;
      if (Infoscreen.has("blue_fairlydmg", c)) return FixCase.Fairly;
      return FixCase.Light;
    }

    /// <summary>
    /// Returns a new Pawnshop with every other field copied. Entries in inven and in display whose
    /// item id equals id pass through removeUselessCondition, and empty display slots stay empty.
    /// </summary>
    public static DomainTypes.Pawnshop fixItem(string id, DomainTypes.Pawnshop p)
    {
      return new DomainTypes.Pawnshop(p.balance, p.visitors, p.globalVars, p.history, p.estates, p.loans, ListModule.Map<Inven, Inven>(FSharpFunc<Inven, Inven>.FromConverter(i => string.Equals(i.item.id, id) ? OverwriteConditions.removeUselessCondition(p, i) : i), p.inven), ListModule.Map<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>(FSharpFunc<FSharpOption<DomainTypes.Display>, FSharpOption<DomainTypes.Display>>.FromConverter(o => OptionModule.Map<DomainTypes.Display, DomainTypes.Display>(FSharpFunc<DomainTypes.Display, DomainTypes.Display>.FromConverter(d => new DomainTypes.Display(string.Equals(d.inven.item.id, id) ? OverwriteConditions.removeUselessCondition(p, d.inven) : d.inven, d.forced)), o)), p.display), p.date, p.cardList);
    }

    public static DomainTypes.Pawnshop requestFix(string id, int no, DomainTypes.Pawnshop p)
    {
      // ListModule.Find throws if no inventory entry has this id.
      var item = ListModule.Find<Inven>(FSharpFunc<Inven, bool>.FromConverter(i => string.Equals(i.item.id, id)), p.inven);
      if (Infoscreen.has("blue_novalue", item.item.cards))
      {
        return NoUmbrellasAllowed.Pawnshop.removeItemFromDisplayById(id, NoUmbrellasAllowed.Pawnshop.setContextTrue("Repair.havePickup", GeneralUtils.saveGlobalVar("fixRequest" + no.ToString(), id, p)));
      }

      return fixItem(id, p);
    }

    public static DomainTypes.Pawnshop resolveFix(DomainTypes.Pawnshop p)
    {
      // A slot that is missing or holds an empty string leaves the pawnshop unchanged. Slot 1 is
      // applied before slot 2, and only these two slots are read.
      Func<int, Func<DomainTypes.Pawnshop, DomainTypes.Pawnshop>> f = n => current => current.globalVars.TryFind("fixRequest" + n.ToString()) == null ? current : (string.Equals(current.globalVars.TryFind("fixRequest" + n.ToString()).Value, "") ? current : RepairShop.fixItem(current.globalVars.TryFind("fixRequest" + n.ToString()).Value, current));
      return GeneralUtils.saveGlobalVar("fixRequest2", "", GeneralUtils.saveGlobalVar("fixRequest1", "", NoUmbrellasAllowed.Pawnshop.setContextfalse("Repair.havePickup", f.Invoke(2).Invoke(f.Invoke(1).Invoke(p)))));
    }
  }
}
