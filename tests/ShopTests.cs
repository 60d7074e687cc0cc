using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// The field initializer runs before the constructor body, so the scene exists before the first
    /// frame.
    /// </summary>
    readonly Scene scene = Scene.Build();

    public ShopTests()
    {
        Engine.Frame(0.1f); // ShopItem.Start hooks the buy buttons
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    static int Coins => PlayerPrefs.GetInt("JinBi");
    static int Gems => PlayerPrefs.GetInt("ZuanShi");

    /// <summary>Clicks the item's buy button as the event system does and returns the log it wrote.</summary>
    static string Click(ShopItem item)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            item.btnBuy.GetComponent<EventTriggerListener>().OnPointerClick(new PointerEventData());
        }
        finally
        {
            // The console is put back even if the click throws, so later output is not lost in the
            // StringWriter.
            Console.SetOut(console);
        }
        return log.ToString();
    }

    [Fact]
    public void VideoRewardOnlineGrantsCoinsRefreshesAndFlashesTheEffect()
    {
        int coins = Coins;
        // The counted slot is expected to show this 7 after the click's refresh.
        DataManager.Instance.curShopJinBiVideoCnt = 7;

        string log = Click(scene.videoItem);

        Assert.Equal(coins + 1000, Coins);
        Assert.Contains("com.hatred.regret.Ryze.oVideo()", log);
        Assert.Contains("Award: JinBi x1000", log);
        Assert.Equal("7", scene.countedItem.lastCnt.text); // the panel refreshed its slots
        Assert.True(scene.videoItem.objBuyEffect.activeSelf);
        // 11 frames of 0.1 s make 1.1 seconds, by which time the effect should have turned itself
        // off.
        for (int i = 0; i < 11; i++) Engine.Frame(0.1f);
        Assert.False(scene.videoItem.objBuyEffect.activeSelf);
    }

    [Fact]
    public void OfflineGrantsNothingAndTheEffectStaysOffPastTheSecondTab()
    {
        int coins = Coins;
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.Contains("com.hatred.regret.Ryze.oPushMessage(No Internet!)", Click(scene.videoItem));
        Assert.Equal(coins, Coins);

        // Carrier data also counts as online, so this click does grant coins.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        // With tab index 2 the effect is expected to stay hidden even though coins are granted.
        scene.panelShop.currentIndex = 2;
        Click(scene.videoItem);
        Assert.Equal(coins + 1000, Coins);
        Assert.False(scene.videoItem.objBuyEffect.activeSelf);
    }

    [Fact]
    public void CountedVideoGrantsCoinsAndSavesAndShowsTheCount()
    {
        int coins = Coins;
        int count = DataManager.Instance.curShopJinBiVideoCnt;

        Assert.Contains("Award: JinBi x2000", Click(scene.countedItem));

        Assert.Equal(coins + 2000, Coins);
        // The count is checked both in PlayerPrefs under its key and on the slot's text.
        Assert.Equal(count + 1, PlayerPrefs.GetInt("curShopJinBiVideoCnt"));
        Assert.Equal((count + 1).ToString(), scene.countedItem.lastCnt.text);
    }

    [Fact]
    public void PaidPackGrantsItsNumberOnlyWhenPaid()
    {
        int coins = Coins;
        // The store stub answers unpaid by default, so no coins come. Pay sets isPaying before
        // asking, so the check after it confirms that the answer clears the flag.
        Click(scene.packItem);
        Assert.Equal(coins, Coins);
        Assert.False(DataManager.Instance.isPaying);

        AppStore.paid = true;
        try
        {
            Assert.Contains("Award: JinBi x20000", Click(scene.packItem));
        }
        finally
        {
            // paid is static, so it is reset here to keep later tests unpaid.
            AppStore.paid = false;
        }
        Assert.Equal(coins + 20000, Coins);
        Assert.False(DataManager.Instance.isPaying);
    }

    [Fact]
    public void NativeZuanShiVideoCallbackGrantsGemsAndCounts()
    {
        int gems = Gems;
        int count = DataManager.Instance.curShopZuanShiVideoCnt;

        // Reaches the reward by name, as a native callback would: every component on the slot that
        // has the method runs it; the test expects 15 gems and a count one higher.
        scene.countedItem.gameObject.SendMessage("RewardZuanShiVideo");

        Assert.Equal(gems + 15, Gems);
        Assert.Equal(count + 1, DataManager.Instance.curShopZuanShiVideoCnt);
    }
}
