/*
 * At Start, shows StrictUITfs when DataManager.ShowBtUI is true and EasyUITfs otherwise, so the
 * two groups take opposite states. The flag is read only once.
 */
using UnityEngine;

public class ShowBtUIControl : MonoBehaviour
{
    public Transform[] StrictUITfs;
    public Transform[] EasyUITfs;
    private void Start()
    {
        for (int i = 0; i < StrictUITfs.Length; i++)
        {
            StrictUITfs[i].gameObject.SetActive(DataManager.Instance.ShowBtUI);
        }
        for (int i = 0; i < EasyUITfs.Length; i++)
        {
            EasyUITfs[i].gameObject.SetActive(!DataManager.Instance.ShowBtUI);
        }
    }
}
