/*
 * Stores a number given through setNumber and caches the Image on each child, in child order.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SpriteNumber : MonoBehaviour
{
    public bool beCell;
    public bool beShowZero;
    Image[] NumImage;
    int nums;
    /// <summary>
    /// Starts at -1, so the first Update with cached images sees a change even when the number is
    /// 0.
    /// </summary>
    int curnums = -1;
    enum NumSpriteEnum // 图片合集枚举
    {
        Yellow, // 黄
        Red, // 红
        White,
        Green, // 绿色
        CoinsNum,
        RMBNum,
        LevelNum,
        LvNum,
        HurtNum, PowerNum, RMB_YellowNum, HeartNum, BossHp, WaveNum, HitNum,TargetNum,
        ChapterNum,
        RMB_Blue,

    }

    void Awake()
    {
        // With no children, NumImage stays null and Update skips its check.
        int scount = transform.childCount;
        if (scount != 0)
        {
            NumImage = new Image[scount];
        }
        for (int i = 0; i < scount; i++)
        {
            NumImage[i] = transform.GetChild(i).GetComponent<Image>();
        }

    }

    void Update()
    {
        if (NumImage != null && curnums != nums)
        {
            curnums = nums;
            
        }
    }
    public void setNumber(int num)
    {
        nums = num;
    }
}
