using System;
using System.Collections.Generic;
using UnityEngine;

public class PayConfig
{
    /// <summary>
    /// How many of the item the pack grants.
    /// </summary>
    public int numGet;
}

public class Payment
{
    public static Payment Instance = new Payment();

    Dictionary<ItemIdEnum, PayConfig> payConfigs = new Dictionary<ItemIdEnum, PayConfig>
    {
        { ItemIdEnum.JinBi20000, new PayConfig { numGet = 20000 } },
        { ItemIdEnum.JinBi65000, new PayConfig { numGet = 65000 } },
        { ItemIdEnum.JinBi150000, new PayConfig { numGet = 150000 } },
        { ItemIdEnum.ZuanShi165, new PayConfig { numGet = 165 } },
        { ItemIdEnum.ZuanShi715, new PayConfig { numGet = 715 } },
        { ItemIdEnum.Zuanshi1500, new PayConfig { numGet = 1500 } },
    };

    /// <summary>
    /// The player's stock of each item is kept in PlayerPrefs under the item's name.
    /// </summary>
    public void AddItem(ItemIdEnum itemId, int cnt)
    {
        PlayerPrefs.SetInt(itemId.ToString(), PlayerPrefs.GetInt(itemId.ToString()) + cnt);
    }

    public PayConfig GetPayConfig(ItemIdEnum itemId)
    {
        return payConfigs[itemId];
    }

    /// <summary>
    /// Asks the app store for the pack and hands its answer to the callback.
    /// </summary>
    public void Pay(ItemIdEnum itemId, Action<bool> payCallback)
    {
        DataManager.Instance.isPaying = true;
        AppStore.Purchase(itemId.ToString(), payCallback);
    }
}
