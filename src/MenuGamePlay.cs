/*
 * Writes coin and a given turn number into their text meshes; the coin text changes only when
 * UpdateCoinAll is called, not when coin is set.
 */
using UnityEngine;

public class MenuGamePlay : MonoBehaviour
{
    public static MenuGamePlay intance;
    // The map's coins.
    public int coin;
    public TextMesh coinText;
    public TextMesh turnText;

    void Awake()
    {
        intance = this;
    }

    public void UpdateCoinAll()
    {
        coinText.text = coin.ToString();
    }

    public void UpdateTurn(int turn)
    {
        turnText.text = turn.ToString();
    }
}
