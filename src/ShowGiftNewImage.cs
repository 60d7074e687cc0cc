/*
 * At Start, shows newUITfs when isjsGiftShowNewImage is set and oldUITfs otherwise; the flag is
 * read only once.
 */
using UnityEngine;

public class ShowGiftNewImage : MonoBehaviour {
	public Transform[] newUITfs;
	public Transform[] oldUITfs;
	private void Start()
	{
		for (int i = 0; i < newUITfs.Length; i++)
		{
			newUITfs[i].gameObject.SetActive(DataManager.Instance.isjsGiftShowNewImage);
		}
		for (int i = 0; i < oldUITfs.Length; i++)
		{
			oldUITfs[i].gameObject.SetActive(!DataManager.Instance.isjsGiftShowNewImage);
		}
	}
}
