using UnityEngine;

public class SceneManager : MonoBehaviour
{
    public static SceneManager Instance;

    public Transform playerBitthPoint;
    public GameObject[] roles;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Puts a copy of role i at the birth point.
    /// </summary>
    public void InstatiateRole(int i)
    {
        GameObject role = Instantiate(roles[i]);
        role.transform.position = playerBitthPoint.position;
    }
}
