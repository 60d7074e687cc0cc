/*
 * Holds the game state; Awake stores the latest GameManager in the static Instance.
 */
using UnityEngine;

public enum GameState
{
    GameRun,
}

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public GameState gamestate;

    void Awake()
    {
        Instance = this;
    }
}
