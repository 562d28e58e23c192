using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Linq;
using Newtonsoft.Json;
using FSharp.Data;
using XPlot.Plotly;
using static VelmeRix.NoUmbrellasAllowed.GeneralUtils;
using static VelmeRix.NoUmbrellasAllowed.ItemFunctions;
using static VelmeRix.NoUmbrellasAllowed.HaggleContext.EvaluateInfo;

namespace VelmeRix.NoUmbrellasAllowed
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static partial class Modifier
  {
    // Modifiers that can be selected for a Haggle, in order of preference
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpList<DomainTypes.Modifier> modifiers { get; } = ListModule.OfArray(new DomainTypes.Modifier[]
    {
      DomainTypes.Modifier.AddedCustomerToday,
      DomainTypes.Modifier.DeceivingAsBusy,
      DomainTypes.Modifier.Busy,
      DomainTypes.Modifier.Easy,
      DomainTypes.Modifier.FrightenedReported,
      DomainTypes.Modifier.ConfusedReported,
      DomainTypes.Modifier.AngryReported,
      DomainTypes.Modifier.FrustratedReported,
      DomainTypes.Modifier.DarcyFriend
    });

    public static bool isReported(DomainTypes.Modifier m)
    {
      // Only the four Reported tags count as reported; every other tag returns false.
      switch (m.Tag)
      {
        case DomainTypes.Modifier.Tags.FrightenedReported:
        case DomainTypes.Modifier.Tags.ConfusedReported:
        case DomainTypes.Modifier.Tags.AngryReported:
        case DomainTypes.Modifier.Tags.FrustratedReported:
          return true;
        default:
          return false;
      }
    }

    // Only precise when the "precise" global variable is set to something other than "0"
    public static bool precise(DomainTypes.Haggle h, DomainTypes.Pawnshop p)
    {
      // A missing "precise" entry and a value of "0" both mean not precise; any other value,
      // including an empty string, enables the item-count comparison.
      var setting = p.globalVars.TryFind("precise");
      if (setting is null || setting.Value == "0")
      {
        return false;
      }
      // True when the customer's item count differs from the length of the haggle item's original.
      return h.customer.knownCards.Length != h.item.cards.Length;
    }

    // checks if dialogue is recorded
    public static bool cddRecording<T>(T h, DomainTypes.Pawnshop p)
    {
      var recorded = p.globalVars.TryFind("dialogueRecorded");
      if (recorded is null)
      {
        return false;
      }
      // Matching is case-sensitive apart from the two listed spellings, so "TRUE" reads as false
      // here.
      switch (recorded.Value)
      {
        case "true":
        case "True":
          return true;
        default:
          return false;
      }
    }

    // checks if dialogue is not recorded
    public static bool cddBlocked<T>(T h, DomainTypes.Pawnshop p)
    {
      var notRecorded = p.globalVars.TryFind("dialogueNotRecorded");
      if (notRecorded is null)
      {
        return false;
      }
      switch (notRecorded.Value)
      {
        case "true":
        case "True":
          return true;
        default:
          return false;
      }
    }

    public static bool easy<T>(DomainTypes.Haggle h, T p)
    {
      // Both conditions are needed: appraiseProportion must be strictly above 0.7 and the
      // personality must be Active or Emotional.
      return appraiseProportion(h) > 0.7 && (h.customer.personality == DomainTypes.Personality.Active || h.customer.personality == DomainTypes.Personality.Emotional); // Just make the Haggle relatively easier
    }

    public static bool rain<T>(T _, DomainTypes.Pawnshop p)
    {
      // Rain Heavy
      if (p.date == 15 || p.date == 20 || p.date == 30 || p.date == 35)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    // Create a busy Haggle from a deceiving customer
    public static bool deceiveBusy<T>(DomainTypes.Haggle h, T _)
    {
      // The draw must exceed 0.9, so a fake item gets this modifier about 10% of the time; genuine
      // items never do.
      return isFake(h.item) && rnd.NextDouble() > 0.9; // Personalised with a 10% chance if using a fake item
    }

    // Create a modified Haggle from a darcy Friend
    public static bool darcyFriend<T>(T _, DomainTypes.Pawnshop p)
    {
      // Passing requires a draw above 0.95, about 5% once reporting has started.
      return reportingStarted(p) && rnd.NextDouble() > 0.95; // Personalised primarily but chance to use a different modifier instead
    }

    // the threshold a random draw must exceed for a reported modifier to apply
    public static double reportedProb(DomainTypes.Pawnshop p)
    {
      // Only the exact spellings listed count as true; any other value falls through to the
      // week-based threshold.
      var topReporter = p.globalVars.TryFind("Report.topReporter");
      if (topReporter is not null)
      {
        switch (topReporter.Value)
        {
          case "true":
          case "True":
          case "TRUE":
            return 0.97;
        }
      }

      // A missing or unparsable week is read through getIntGlobalVar0, so the default 0.9
      // threshold applies.
      int week = getIntGlobalVar0("Report.week", p);
      switch (week)
      {
        // Weeks 0 to 2 give 0.9 and week 3 onward gives 0.95; a top reporter flag overrides both
        // with 0.97, e.g. the chance of passing drops from 10% to 3%.
        case int w when w > 2:
          return 0.95;
        default:
          return 0.9;
      }
    }

    // create a modified Haggle from a frightened customer
    public static bool frightenedReported<T>(T _, DomainTypes.Pawnshop p)
    {
      // The draw must exceed the threshold, so with 0.9 roughly one haggle in ten passes this
      // check once reporting has started.
      return reportingStarted(p) && (rnd.NextDouble() > reportedProb(p)); // Personalised primarily but chance to use a different modifier instead
    }

    // create a modified Haggle from a confused customer
    public static bool confusedReported<T>(T _, DomainTypes.Pawnshop p)
    {
      return reportingStarted(p) && (rnd.NextDouble() > reportedProb(p)); // Personalised primarily but chance to use a different modifier instead
    }

    // create a modified Haggle from an angry customer
    public static bool angryReported<T>(T _, DomainTypes.Pawnshop p)
    {
      return reportingStarted(p) && (rnd.NextDouble() > reportedProb(p)); // Personalised primarily but chance to use a different modifier instead
    }

    // create a modified Haggle from a frustrated customer
    public static bool frustratedReported<T>(T _, DomainTypes.Pawnshop p)
    {
      return reportingStarted(p) && (rnd.NextDouble() > reportedProb(p)); // Personalised primarily but chance to use a different modifier instead
    }

    public static FSharpFunc<DomainTypes.Haggle, FSharpFunc<DomainTypes.Pawnshop, bool>> mapper(DomainTypes.Modifier m)
    {
      switch (m.Tag)
      {
        case DomainTypes.Modifier.Tags.Busy:
          // This excludes fake items, so DeceivingAsBusy and Busy never apply to the same item;
          // the draw gives about 10% for eligible customers.
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>((h, p) => (h.customer.personality == DomainTypes.Personality.Active || h.customer.personality == DomainTypes.Personality.Emotional) && !isFake(h.item) && rnd.NextDouble() > 0.9); // genuine Item and active or emotional personality
        // from List
        case DomainTypes.Modifier.Tags.AddedCustomerToday:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(customerToday);
        // AddedCustomerTomorrow has a predicate but is absent from the modifiers list, so
        // selectModifier never evaluates it.
        case DomainTypes.Modifier.Tags.AddedCustomerTomorrow:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(customerTomorrow);
        case DomainTypes.Modifier.Tags.DeceivingAsBusy:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(deceiveBusy); // fraudulant Item
        case DomainTypes.Modifier.Tags.Easy:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(easy); // high probability Item and active or emotional personality
        case DomainTypes.Modifier.Tags.FrightenedReported:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(frightenedReported); // Haggle made if reporting has begun
        case DomainTypes.Modifier.Tags.ConfusedReported:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(confusedReported); // Haggle made if reporting has begun
        case DomainTypes.Modifier.Tags.AngryReported:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(angryReported); // Haggle made if reporting has begun
        case DomainTypes.Modifier.Tags.FrustratedReported:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(frustratedReported); // Haggle made if reporting has begun
        // DarcyFriend can be selected, but haggleModifiers has no case for it and returns None
        // through its default.
        case DomainTypes.Modifier.Tags.DarcyFriend:
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>(darcyFriend);
        default:
          // Any modifier without a case here is never selected.
          return FuncConvert.FromFunc<DomainTypes.Haggle, DomainTypes.Pawnshop, bool>((h, p) => false);
      }
    }

    // modifies the Haggle for the given modifier
    public static FSharpFunc<DomainTypes.Pawnshop, FSharpFunc<DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>> haggleModifiers(DomainTypes.Modifier m)
    {
      switch (m.Tag)
      {
        case DomainTypes.Modifier.Tags.AddedCustomerToday:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.AddedCustomerToday.modifier); // from List
        case DomainTypes.Modifier.Tags.AddedCustomerTomorrow:
          // AddedCustomerTomorrow shares the AddedCustomerToday modifier function.
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.AddedCustomerToday.modifier);
        case DomainTypes.Modifier.Tags.DeceivingAsBusy:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.DeceivingAsBusy.modifier);
        case DomainTypes.Modifier.Tags.Busy:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.Busy.modifier);
        case DomainTypes.Modifier.Tags.Easy:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.Easy.modifier);
        case DomainTypes.Modifier.Tags.FrightenedReported:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.FrightenedReported.modifier);
        case DomainTypes.Modifier.Tags.ConfusedReported:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.ConfusedReported.modifier);
        case DomainTypes.Modifier.Tags.AngryReported:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.AngryReported.modifier);
        case DomainTypes.Modifier.Tags.FrustratedReported:
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>(PipeModifiers.FrustratedReported.modifier);
        default:
          // Returning None means the haggle is left without a modification for this modifier.
          return FuncConvert.FromFunc<DomainTypes.Pawnshop, DomainTypes.Haggle, FSharpOption<DomainTypes.Haggle>>((p, h) => FSharpOption<DomainTypes.Haggle>.None);
      }
    }

    // uses the set ordering in the modifiers list rather than being random: the first modifier whose condition holds is chosen
    public static FSharpOption<DomainTypes.Modifier> selectModifier(DomainTypes.Haggle h, DomainTypes.Pawnshop p)
    {
      // Fixie customers return None before any predicate runs, so no random numbers are drawn for
      // them.
      if (h.customer.personality == DomainTypes.Personality.Fixie) // Fixie have no modifiers! Ever.
      {
        return FSharpOption<DomainTypes.Modifier>.None;
      }

      // Every predicate in the list is evaluated before the head is taken, so each random draw is
      // consumed even for modifiers that lose to an earlier match; only the first passing entry in
      // list order is returned.
      var selection = ListModule.Filter(FuncConvert.FromFunc<DomainTypes.Modifier, bool>(m => FSharpFunc<DomainTypes.Haggle, DomainTypes.Pawnshop>.InvokeFast(mapper(m), h, p)), modifiers);
      if (selection.IsEmpty)
      {
        return FSharpOption<DomainTypes.Modifier>.None;
      }
      return FSharpOption<DomainTypes.Modifier>.Some(selection.Head);
    }
  }
}
