using System.Collections.Generic;
using UnityEngine;

public class DataManager
{
    public static DataManager Instance = new DataManager();

    public int curPlayerI;
    /// <summary>
    /// -1 until a chapter is chosen.
    /// </summary>
    public int selectChapterI = -1;
    /// <summary>
    /// Counted shop videos, saved by ShopItem under these keys.
    /// </summary>
    public int curShopJinBiVideoCnt = PlayerPrefs.GetInt("curShopJinBiVideoCnt");
    public int curShopZuanShiVideoCnt = PlayerPrefs.GetInt("curShopZuanShiVideoCnt");
    public bool isPaying;
    public bool ShowBtUI;
    public bool isjsGiftShowNewImage;

    /// <summary>
    /// Shows the player each item gained with its count.
    /// </summary>
    public void AwardGetShow(List<itemGet> itemGets)
    {
        foreach (itemGet item in itemGets)
        {
            Debug.Log("Award: " + item.itemEnum + " x" + item.cnt);
        }
    }
}
