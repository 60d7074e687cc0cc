using System;
using UnityEngine;

public enum GameMode
{
    Attack,
    FlyShoot,
}

[Serializable]
public class LevelInfor
{
    /// <summary>
    /// The chapter's battle music; left empty, bg_fight plays.
    /// </summary>
    public AudioClip level_bgfight;
}

public class LevelManger : MonoBehaviour
{
    public static LevelManger Instance;

    public GameMode curGameMode;
    public LevelInfor[] levelInfors;

    void Awake()
    {
        Instance = this;
    }
}
