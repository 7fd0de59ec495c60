/*
 * Holds the notice, menu and lose/win panels, which are reachable through the static intance field
 * that Awake sets.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour
{
    public static GamePlayController intance;
    public GameObject notice;
    public GameObject menu;
    public GameObject loseWin;

    void Awake()
    {
        intance = this;
    }

    public void ViewLoseWin()
    {
        loseWin.SetActive(true);
    }
}
