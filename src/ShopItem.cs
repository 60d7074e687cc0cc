/*
 * Handles one shop slot, chosen by itemId. A click on btnBuy reaches OnClickBuy, which needs a
 * carrier or LAN connection. Video ids call a static Android Java method and credit a fixed amount
 * through Payment.AddItem. Paid ids go to Payment.Pay, and the matching OnPay callback credits
 * them. Every grant path ends the same way: itemGetNews is rebuilt with one entry for
 * DataManager.AwardGetShow, End refreshes this slot and the shop panel, and BuyEffect flashes
 * objBuyEffect.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShopItem : MonoBehaviour
{
    public Image imgItem;
    /// <summary>
    /// Selects the branch in both OnClickBuy and UpdateDisplay; an id with no case there does
    /// nothing on click and shows no count.
    /// </summary>
    public ItemIdEnum itemId;

    public Button btnBuy;
    public GameObject objBuyEffect;

    /// <summary>
    /// Shows the saved video counter, which UpdateDisplay writes only for JinBi3 and ZuanShi3.
    /// </summary>
    public Text lastCnt;

    /// <summary>
    /// Reused for every award popup and cleared before each grant, so the popup lists only the item
    /// just given.
    /// </summary>
    private List<itemGet> itemGetNews = new List<itemGet>();

    void Start()
    {
        // Click wiring happens in Start; on the first enable OnEnable runs before it, and it only
        // refreshes the display.
        EventTriggerListener.Get(btnBuy.gameObject).SetEventHandle(EnumTouchEventType.OnClick, OnButtonClick);
    }

    void OnEnable()
    {
        // Refreshes on every enable, so a counter that changed while the slot was hidden is shown
        // correctly again.
        UpdateDisplay();
    }

    void OnButtonClick(GameObject go, object _args, params object[] _params)
    {
        // The handler signature is the one EventTriggerListener uses; only a click on btnBuy leads
        // to a purchase.
        if (go == btnBuy.gameObject)
        {
            OnClickBuy();
        }
    }

    public void OnClickBuy()
    {
        // Only carrier data or a local network counts as online; NotReachable falls through to the
        // message in the else branch.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            switch (itemId)
            {
                // JinBiVideo1 to 3 behave alike: 1000 JinBi, the popup, a refresh and the effect,
                // with no counter touched.
                case ItemIdEnum.JinBiVideo1:
                    AndroidJavaClass jo = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.JinBi, 1000);
                    itemGetNews.Clear();
                    itemGet newItem = new itemGet();
                    newItem.itemEnum = ItemIdEnum.JinBi;
                    newItem.cnt = 1000;
                    itemGetNews.Add(newItem);
                    DataManager.Instance.AwardGetShow(itemGetNews);
                    End();
                    BuyEffect();
                    break;
                case ItemIdEnum.JinBiVideo2:
                    AndroidJavaClass jo1 = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo1.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.JinBi, 1000);
                    itemGetNews.Clear();
                    itemGet newItem1 = new itemGet();
                    newItem1.itemEnum = ItemIdEnum.JinBi;
                    newItem1.cnt = 1000;
                    itemGetNews.Add(newItem1);
                    DataManager.Instance.AwardGetShow(itemGetNews);
                    End();
                    BuyEffect();
                    break;
                case ItemIdEnum.JinBiVideo3:
                    AndroidJavaClass jo2 = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo2.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.JinBi, 1000);
                    itemGetNews.Clear();
                    itemGet newItem2 = new itemGet();
                    newItem2.itemEnum = ItemIdEnum.JinBi;
                    newItem2.cnt = 1000;
                    itemGetNews.Add(newItem2);
                    DataManager.Instance.AwardGetShow(itemGetNews);
                    End();
                    BuyEffect();
                    break;
                // ZuanShiVideo1 to 3 behave alike, each granting 5 ZuanShi.
                case ItemIdEnum.ZuanShiVideo1:
                    AndroidJavaClass jo3 = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo3.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.ZuanShi, 5);
                    itemGetNews.Clear();
                    itemGet newItem3 = new itemGet();
                    newItem3.itemEnum = ItemIdEnum.ZuanShi;
                    newItem3.cnt = 5;
                    itemGetNews.Add(newItem3);
                    DataManager.Instance.AwardGetShow(itemGetNews);
                    End();
                    BuyEffect();
                    break;
                case ItemIdEnum.ZuanShiVideo2:
                    AndroidJavaClass jo4 = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo4.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.ZuanShi, 5);
                    itemGetNews.Clear();
                    itemGet newItem4 = new itemGet();
                    newItem4.itemEnum = ItemIdEnum.ZuanShi;
                    newItem4.cnt = 5;
                    itemGetNews.Add(newItem4);
                    DataManager.Instance.AwardGetShow(itemGetNews);
                    End();
                    BuyEffect();
                    break;
                case ItemIdEnum.ZuanShiVideo3:
                    AndroidJavaClass jo5 = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo5.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.ZuanShi, 5);
                    itemGetNews.Clear();
                    itemGet newItem5 = new itemGet();
                    newItem5.itemEnum = ItemIdEnum.ZuanShi;
                    newItem5.cnt = 5;
                    itemGetNews.Add(newItem5);
                    DataManager.Instance.AwardGetShow(itemGetNews);
                    End();
                    BuyEffect();
                    break;
                // JinBi3 also raises curShopJinBiVideoCnt and saves it before End, so the
                // refreshed lastCnt already shows the new value; for example, 3 becomes 4 and 4 is
                // displayed.
                case ItemIdEnum.JinBi3:
                    AndroidJavaClass jo6 = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo6.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.JinBi, 2000);
                    DataManager.Instance.curShopJinBiVideoCnt++;
                    // The key matches the DataManager field name; PlayerPrefs writes it to storage
                    // when saved, which Unity also does on a normal quit.
                    PlayerPrefs.SetInt("curShopJinBiVideoCnt",DataManager.Instance.curShopJinBiVideoCnt);
                    End();
                    BuyEffect();
                    itemGetNews.Clear();
                    itemGet newItem6 = new itemGet();
                    newItem6.itemEnum = ItemIdEnum.JinBi;
                    newItem6.cnt = 2000;
                    itemGetNews.Add(newItem6);
                    DataManager.Instance.AwardGetShow(itemGetNews);

                    break;
                // Same as JinBi3 but for ZuanShi3: 5 ZuanShi and curShopZuanShiVideoCnt, saved
                // under its own key.
                case ItemIdEnum.ZuanShi3:
                    AndroidJavaClass jo7 = new AndroidJavaClass("com.hatred.regret.Ryze");
                    jo7.CallStatic("oVideo");
                    Payment.Instance.AddItem(ItemIdEnum.ZuanShi, 5);
                    DataManager.Instance.curShopZuanShiVideoCnt++;
                    PlayerPrefs.SetInt("curShopZuanShiVideoCnt", DataManager.Instance.curShopZuanShiVideoCnt);
                    End();
                    BuyEffect();
                    itemGetNews.Clear();
                    itemGet newItem7 = new itemGet();
                    newItem7.itemEnum = ItemIdEnum.ZuanShi;
                    newItem7.cnt = 5;
                    itemGetNews.Add(newItem7);
                    DataManager.Instance.AwardGetShow(itemGetNews);

                    break;
                // Paid ids grant nothing here; the OnPay callback handed to Payment.Pay does the
                // granting.
                case ItemIdEnum.JinBi20000:
                    Payment.Instance.Pay(ItemIdEnum.JinBi20000, OnPayJinBi20000);
                    break;
                case ItemIdEnum.JinBi65000:
                    Payment.Instance.Pay(ItemIdEnum.JinBi65000, OnPayJinBi65000);
                    break;
                case ItemIdEnum.JinBi150000:
                    Payment.Instance.Pay(ItemIdEnum.JinBi150000, OnPayJinBi150000);
                    break;
                case ItemIdEnum.ZuanShi165:
                    Payment.Instance.Pay(ItemIdEnum.ZuanShi165, OnPayZuanShi165);
                    break;
                case ItemIdEnum.ZuanShi715:
                    Payment.Instance.Pay(ItemIdEnum.ZuanShi715, OnPayZuanShi715);
                    break;
                case ItemIdEnum.Zuanshi1500:
                    Payment.Instance.Pay(ItemIdEnum.Zuanshi1500, OnPayZuanShi1500);
                    break;
            }
        }
        else
        {

            // When offline no item is granted; a message is sent through the Java side instead.
            AndroidJavaClass jo = new AndroidJavaClass("com.hatred.regret.Ryze");
            jo.CallStatic("oPushMessage", "No Internet!");
        }

    }

    /// <summary>
    /// Refreshes this slot first, then looks up PanelShop through UIManager on each call and
    /// refreshes it as well.
    /// </summary>
    void End()
    {
        UpdateDisplay();
        PanelShop ps = Singleton<UIManager>.mInstance.GetUIObject(EnumUIType.PanelShop).GetComponent<PanelShop>();
        ps.UpdateDisplay();
    }

    void BuyEffect()
    {
        PanelShop ps = Singleton<UIManager>.mInstance.GetUIObject(EnumUIType.PanelShop).GetComponent<PanelShop>();
        // The flash plays only while the shop panel's currentIndex is 1 or lower; at 2 the method
        // returns before showing anything.
        if (ps.currentIndex > 1) return;

        objBuyEffect.gameObject.SetActive(true);
        // The scheduled callback hides the effect only if this slot is still active in the
        // hierarchy.
        Tool.SetCoroutine(this, () => { if (gameObject.activeInHierarchy) objBuyEffect.gameObject.SetActive(false); }, 1);
    }

    /// <summary>
    /// Only the two counted video slots have something to refresh: their saved count.
    /// </summary>
    public void UpdateDisplay()
    {
        // Any other id leaves lastCnt unchanged.
        switch (itemId)
        {
            case ItemIdEnum.JinBi3:
                lastCnt.text = DataManager.Instance.curShopJinBiVideoCnt.ToString();
                break;
            case ItemIdEnum.ZuanShi3:
                lastCnt.text = DataManager.Instance.curShopZuanShiVideoCnt.ToString();
                break;
        }
    }
	/// <summary>
	/// All six OnPay callbacks share this shape. isPaying is cleared whatever the result. On
	/// success, both the credited amount and the popup count come from the same numGet, so if
	/// numGet were 20000, both would read 20000.
	/// </summary>
	void OnPayJinBi20000(bool payResult)
	{
		// Cleared before the result check, so a failed payment also releases the flag.
		DataManager.Instance.isPaying = false;
		if(payResult)
		{
			Payment.Instance.AddItem(ItemIdEnum.JinBi, Payment.Instance.GetPayConfig(ItemIdEnum.JinBi20000).numGet);
			itemGetNews.Clear();
			itemGet newItem = new itemGet();
			newItem.itemEnum = ItemIdEnum.JinBi;
			newItem.cnt = Payment.Instance.GetPayConfig(ItemIdEnum.JinBi20000).numGet;
			itemGetNews.Add(newItem);
			DataManager.Instance.AwardGetShow(itemGetNews);
			End();
			BuyEffect();
		}
	}

	/// <summary>
	/// Reads the JinBi65000 config entry for both the credit and the popup.
	/// </summary>
	void OnPayJinBi65000(bool payResult)
	{
		DataManager.Instance.isPaying = false;
		if(payResult)
		{
			Payment.Instance.AddItem(ItemIdEnum.JinBi, Payment.Instance.GetPayConfig(ItemIdEnum.JinBi65000).numGet);
			itemGetNews.Clear();
			itemGet newItem = new itemGet();
			newItem.itemEnum = ItemIdEnum.JinBi;
			newItem.cnt = Payment.Instance.GetPayConfig(ItemIdEnum.JinBi65000).numGet;
			itemGetNews.Add(newItem);
			DataManager.Instance.AwardGetShow(itemGetNews);
			End();
			BuyEffect();
		}
	}

	/// <summary>
	/// Reads the JinBi150000 config entry.
	/// </summary>
	void OnPayJinBi150000(bool payResult)
	{
		DataManager.Instance.isPaying = false;
		if(payResult)
		{
			Payment.Instance.AddItem(ItemIdEnum.JinBi, Payment.Instance.GetPayConfig(ItemIdEnum.JinBi150000).numGet);
			itemGetNews.Clear();
			itemGet newItem = new itemGet();
			newItem.itemEnum = ItemIdEnum.JinBi;
			newItem.cnt = Payment.Instance.GetPayConfig(ItemIdEnum.JinBi150000).numGet;
			itemGetNews.Add(newItem);
			DataManager.Instance.AwardGetShow(itemGetNews);
			End();
			BuyEffect();
		}
	}

	/// <summary>
	/// Credits ZuanShi from the ZuanShi165 entry.
	/// </summary>
	void OnPayZuanShi165(bool payResult)
	{
		DataManager.Instance.isPaying = false;
		if(payResult)
		{
			Payment.Instance.AddItem(ItemIdEnum.ZuanShi, Payment.Instance.GetPayConfig(ItemIdEnum.ZuanShi165).numGet);
			itemGetNews.Clear();
			itemGet newItem = new itemGet();
			newItem.itemEnum = ItemIdEnum.ZuanShi;
			newItem.cnt = Payment.Instance.GetPayConfig(ItemIdEnum.ZuanShi165).numGet;
			itemGetNews.Add(newItem);
			DataManager.Instance.AwardGetShow(itemGetNews);
			End();
			BuyEffect();
		}
	}

	/// <summary>
	/// Credits ZuanShi from the ZuanShi715 entry.
	/// </summary>
	void OnPayZuanShi715(bool payResult)
	{
		DataManager.Instance.isPaying = false;
		if(payResult)
		{
			Payment.Instance.AddItem(ItemIdEnum.ZuanShi, Payment.Instance.GetPayConfig(ItemIdEnum.ZuanShi715).numGet);
			itemGetNews.Clear();
			itemGet newItem = new itemGet();
			newItem.itemEnum = ItemIdEnum.ZuanShi;
			newItem.cnt = Payment.Instance.GetPayConfig(ItemIdEnum.ZuanShi715).numGet;
			itemGetNews.Add(newItem);
			DataManager.Instance.AwardGetShow(itemGetNews);
			End();
			BuyEffect();
		}
	}

	/// <summary>
	/// Reads the config under ItemIdEnum.Zuanshi1500 and credits ZuanShi.
	/// </summary>
	void OnPayZuanShi1500(bool payResult)
	{
		DataManager.Instance.isPaying = false;
		if(payResult)
		{
			Payment.Instance.AddItem(ItemIdEnum.ZuanShi, Payment.Instance.GetPayConfig(ItemIdEnum.Zuanshi1500).numGet);
			itemGetNews.Clear();
			itemGet newItem = new itemGet();
			newItem.itemEnum = ItemIdEnum.ZuanShi;
			newItem.cnt = Payment.Instance.GetPayConfig(ItemIdEnum.Zuanshi1500).numGet;
			itemGetNews.Add(newItem);
			DataManager.Instance.AwardGetShow(itemGetNews);
			End();
			BuyEffect();
		}
	}

	/// <summary>
	/// Grants 2000 JinBi and raises the saved JinBi video count, refreshing before the popup just
	/// as the JinBi3 case does.
	/// </summary>
	void RewardJinBiVideo()
	{
		Payment.Instance.AddItem(ItemIdEnum.JinBi, 2000);
		DataManager.Instance.curShopJinBiVideoCnt++;
		PlayerPrefs.SetInt("curShopJinBiVideoCnt",DataManager.Instance.curShopJinBiVideoCnt);
		End();
		BuyEffect();
		itemGetNews.Clear();
		itemGet newItem = new itemGet();
		newItem.itemEnum = ItemIdEnum.JinBi;
		newItem.cnt = 2000;
		itemGetNews.Add(newItem);
		DataManager.Instance.AwardGetShow(itemGetNews);
	}

	/// <summary>
	/// Grants 15 ZuanShi and raises the saved ZuanShi video count, in the same order.
	/// </summary>
	void RewardZuanShiVideo()
	{
		Payment.Instance.AddItem(ItemIdEnum.ZuanShi, 15);
		DataManager.Instance.curShopZuanShiVideoCnt++;
		PlayerPrefs.SetInt("curShopZuanShiVideoCnt", DataManager.Instance.curShopZuanShiVideoCnt);
		End();
		BuyEffect();
		itemGetNews.Clear();
		itemGet newItem = new itemGet();
		newItem.itemEnum = ItemIdEnum.ZuanShi;
		newItem.cnt = 15;
		itemGetNews.Add(newItem);
		DataManager.Instance.AwardGetShow(itemGetNews);
	}
}
