/*
 * Builds and advances curations: requests that are matched against an offered item by card or
 * item-id conditions, followed by haggling over the price. The create functions start a curation
 * with no item, empty action lists and a status chosen by skipHaggle. curateItemGeneral and
 * suggestPriceForCurationGeneral return new curations with actions queued through
 * CurationFucntions. presentCurationAction hands the first queued presentation to one of the
 * supplied callbacks. successCuration turns a finished curation into a sale on the pawnshop and
 * then runs any success hook registered for the curation id.
 */
namespace VelmeRix.NoUmbrellasAllowed
{
  using System;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using static VelmeRix.NoUmbrellasAllowed.DomainTypes;

  using VelmeRix.NoUmbrellasAllowed;
  using VelmeRix.NoUmbrellasAllowed.CurationDeclaratives;

  public static class Curation
  {
    /// <summary>
    /// Status becomes SuggestWithoutHaggle when skipHaggle is true, else Suggesting. The item
    /// starts as null (None) and both action lists start empty. With an empty cardList the
    /// ByAndCard check in curateItemGeneral passes for every item, since ForAll over an empty list
    /// is true.
    /// </summary>
    public static DomainTypes.Curation createItemCurationByAndCardList(string id, bool skipHaggle, FSharpList<string> cardList)
    {
      return new DomainTypes.Curation(id, null, skipHaggle ? CurationStatus.SuggestWithoutHaggle : CurationStatus.Suggesting, FSharpList<DomainTypes.CurationAction>.Empty, FSharpList<DomainTypes.CurationAction>.Empty, CurationConditon.NewByAndCard(cardList));
    }

    /// <summary>
    /// Same as createItemCurationByAndCardList but with a ByOrCard condition. An empty cardList
    /// makes the condition never match, since Exists over an empty list is false.
    /// </summary>
    public static DomainTypes.Curation createItemCurationByOrCardList(string id, bool skipHaggle, FSharpList<string> cardList)
    {
      return new DomainTypes.Curation(id, null, skipHaggle ? CurationStatus.SuggestWithoutHaggle : CurationStatus.Suggesting, FSharpList<DomainTypes.CurationAction>.Empty, FSharpList<DomainTypes.CurationAction>.Empty, CurationConditon.NewByOrCard(cardList));
    }

    /// <summary>
    /// The condition matches by exact item id rather than by cards.
    /// </summary>
    public static DomainTypes.Curation createItemCurationByItemList(string id, bool skipHaggle, FSharpList<string> itemList)
    {
      return new DomainTypes.Curation(id, null, skipHaggle ? CurationStatus.SuggestWithoutHaggle : CurationStatus.Suggesting, FSharpList<DomainTypes.CurationAction>.Empty, FSharpList<DomainTypes.CurationAction>.Empty, CurationConditon.NewByItem(itemList));
    }

    /// <summary>
    /// Only the head of curation.presentations is dispatched, and the rest stays queued. Exactly
    /// one callback runs per call, with onNone running when the list is empty.
    /// </summary>
    public static void presentCurationAction(Action<Unit> onNone, Action<string> say, Action<bool>acceptItem, Action<Unit>declineItem, Action<Unit>leave, Action<double>declinePrice, Action<double>acceptPrice, Action<string>callChunk, Action<double>suggestPrice, DomainTypes.Curation curation)
    {
      var action = ListModule.TryHead(curation.presentations);
      if (action == null)
      {
        CurationFucntions.FromAction(onNone).Invoke(null);
        return;
      }

      var item = action.Value;
      if (item.IsCurationAcceptItem)
      {
        // The flag passed to acceptItem is true only when the curation skips haggling.
        CurationFucntions.FromAction(acceptItem).Invoke(curation.status.Equals(CurationStatus.SuggestWithoutHaggle));
      }
      else if (item.IsCurationDeclineTrade)
      {
        CurationFucntions.FromAction(declineItem).Invoke(null);
      }
      else if (item.IsCurationLeave)
      {
        CurationFucntions.FromAction(leave).Invoke(null);
      }
      else if (item is DomainTypes.CurationAction.CurationAcceptPrice)
      {
        var p = ((DomainTypes.CurationAction.CurationAcceptPrice)item).item;
        CurationFucntions.FromAction(acceptPrice).Invoke(p);
      }
      else if (item is DomainTypes.CurationAction.CurationSuggestPrice)
      {
        var p = ((DomainTypes.CurationAction.CurationSuggestPrice)item).item;
        CurationFucntions.FromAction(suggestPrice).Invoke(p);
      }
      else if (item is DomainTypes.CurationAction.CurationDeclinePrice)
      {
        var p = ((DomainTypes.CurationAction.CurationDeclinePrice)item).item;
        CurationFucntions.FromAction(declinePrice).Invoke(p);
      }
      else if (item is DomainTypes.CurationAction.CurationChunk)
      {
        var i = ((DomainTypes.CurationAction.CurationChunk)item).item;
        CurationFucntions.FromAction(callChunk).Invoke(i);
      }
      else
      {
        // Any case not matched by the branches above is cast as CurationSay.
        var i = ((DomainTypes.CurationAction.CurationSay)item).item;
        CurationFucntions.FromAction(say).Invoke(i);
      }
    }

    /// <summary>
    /// Sells the curation's item at the agreed price. This is allowed only in Haggling or
    /// SuggestWithoutHaggle status; any other status throws CoreException, as does a curation with
    /// no item.
    /// </summary>
    public static DomainTypes.Pawnshop successCuration(double price, DomainTypes.Curation curation, DomainTypes.Pawnshop pawnshop)
    {
      if (OptionModule.IsNone(curation.item)) throw new CoreException("can't success haggle without item");
      var p = curation.status switch
      {
        var status when status.Equals(CurationStatus.Haggling) => Pawnshop.sellItemWithCustomPrice(price, curation.item.Value.id, pawnshop),
        var status when status.Equals(CurationStatus.SuggestWithoutHaggle) => Pawnshop.sellItemWithCustomPrice(price, curation.item.Value.id, pawnshop),
        _ => throw new CoreException("can't success haggle in suggest stage"),
      };

      // A success hook registered under the curation id is applied first to the curation and then
      // to the pawnshop after the sale. Without a hook, the post-sale pawnshop is returned.
      var onSuccess = CurationDeclarativeList.onCurationSuccessList.TryFind(curation.id);
      return onSuccess == null ? p : onSuccess.Value.Invoke(curation).Invoke(p);
    }

    public static a failCuration<a>(DomainTypes.Curation curation, a pawnshop)
    {
      return curation.status switch
      {
        var status when status.Equals(CurationStatus.Suggesting) => pawnshop,
        var status when status.Equals(CurationStatus.SuggestWithoutHaggle) => pawnshop,
        _ => pawnshop,
      };
    }

    /// <summary>
    /// The checks run in order: the blue_totallyWrecked card rejects before the condition is looked
    /// at, and a fake item is rejected only after it matches the condition.
    /// </summary>
    public static DomainTypes.Curation curateItemGeneral(Item item, DomainTypes.Curation curation)
    {
      // After a mismatch, the offers on the curation returned by the decline are counted. Once
      // numItemDeclined reaches 2, the curation also says CurationInputFailed and leaves.
      Func<DomainTypes.Curation, DomainTypes.Curation> clearAction = (declined =>
        CurationAction.numItemDeclined(declined.offers) >= 2 ?
        CurationFucntions.curationLeave(CurationFucntions.curationSay("CurationInputFailed", declined)) :
        declined);

      if (ItemFunctions.hasCard("blue_totallyWrecked", item)) return CurationFucntions.curationDeclineItem(CurationFucntions.curationSay("CurationRejectTotallyWrecked", curation));

      var c = curation.condition;
      if (c is CurationConditon.ByAndCard)
      {
        var cards = ((CurationConditon.ByAndCard)c).item;
        // Every listed card must be present on the item.
        if (ListModule.ForAll<string>(FSharpFunc<string, bool>.FromConverter(id => ItemFunctions.hasCard(id, item)), cards))
        {
          if (ItemFunctions.isFake(item)) return CurationFucntions.curationDeclineItem(CurationFucntions.curationSay("CurationRejectFake", curation));
          return CurationFucntions.curationAcceptItem(item, CurationFucntions.curationSay("CurationInputAccept", curation));
        }
        return clearAction.Invoke(CurationFucntions.curationDeclineItem(CurationFucntions.curationSay("CurationInputReject", curation)));
      }
      else if (c is CurationConditon.ByOrCard)
      {
        var cards = ((CurationConditon.ByOrCard)c).item;
        // One listed card present on the item is enough.
        if (ListModule.Exists<string>(FSharpFunc<string, bool>.FromConverter(id => ItemFunctions.hasCard(id, item)), cards))
        {
          if (ItemFunctions.isFake(item)) return CurationFucntions.curationDeclineItem(CurationFucntions.curationSay("CurationRejectFake", curation));
          return CurationFucntions.curationAcceptItem(item, CurationFucntions.curationSay("CurationInputAccept", curation));
        }
        return clearAction.Invoke(CurationFucntions.curationDeclineItem(CurationFucntions.curationSay("CurationInputReject", curation)));
      }
      else
      {
        var cards = ((CurationConditon.ByItem)c).item;
        // Compares each listed id with item.id by ordinal string equality.
        if (ListModule.Exists<string>(FSharpFunc<string, bool>.FromConverter(id => String.Equals(id, item.id)), cards))
        {
          if (ItemFunctions.isFake(item)) return CurationFucntions.curationDeclineItem(CurationFucntions.curationSay("CurationRejectFake", curation));
          return CurationFucntions.curationAcceptItem(item, CurationFucntions.curationSay("CurationInputAccept", curation));
        }
        return clearAction.Invoke(CurationFucntions.curationDeclineItem(CurationFucntions.curationSay("CurationInputReject", curation)));
      }
    }

    /// <summary>
    /// Prices against Infoscreen.estimateItemPrice of the curation's item, so the item must already
    /// be set. With an estimate of 100: a price of 200 (above 190) makes the customer give up and
    /// decline; 150 (above 140) gets a counter-suggestion of 120; 140 or less is accepted as given.
    /// </summary>
    public static DomainTypes.Curation suggestPriceForCurationGeneral(double price, DomainTypes.Curation curation)
    {
      if (!curation.status.Equals(CurationStatus.Haggling)) throw new CoreException("Shouldn't suggest price while not haggling");

      var expectedPrice = Infoscreen.estimateItemPrice(curation.item.Value);
      var givingPrice = price;
      if (givingPrice > expectedPrice * (1.9)) return CurationFucntions.curationDeclinePrice(price, CurationFucntions.curationSay("CurationHaggleCustomerGiveUp", curation));
      // Here the say is added after the suggested price, whereas the other two branches add the
      // say first.
      if (givingPrice > expectedPrice * (1.4)) return CurationFucntions.curationSay("CurationHaggleCustomerOffer", CurationFucntions.curationSuggestPrice(expectedPrice * (1.2), curation));
      return CurationFucntions.curationAcceptPrice(price, CurationFucntions.curationSay("CurationHaggleCustomerAccept", curation));
    }
  }
}
