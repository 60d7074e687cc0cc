using UnityEngine;

public class PanelShop : MonoBehaviour
{
    /// <summary>
    /// The shop tab shown.
    /// </summary>
    public int currentIndex;

    /// <summary>
    /// Refreshes every ShopItem on the panel.
    /// </summary>
    public void UpdateDisplay()
    {
        foreach (ShopItem item in GetComponentsInChildren<ShopItem>())
        {
            item.UpdateDisplay();
        }
    }
}
