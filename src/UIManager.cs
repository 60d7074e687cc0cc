using UnityEngine;

public enum EnumUIType
{
    PanelShop,
}

public class UIManager : Singleton<UIManager>
{
    /// <summary>
    /// The open UI object of that type: the active GameObject named after it.
    /// </summary>
    public GameObject GetUIObject(EnumUIType type)
    {
        return GameObject.Find(type.ToString());
    }
}
