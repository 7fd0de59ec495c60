/*
 * The buy menu script: Awake publishes it in the static instance, Hide closes it and clears
 * isView, and CreateButtonOneHero puts a copy of heroButton under it.
 */
using UnityEngine;

/// <summary>
/// The buy menu.
/// </summary>
public class BuyButton : MonoBehaviour
{
    public static BuyButton instance;
    public bool isView;
    public GameObject heroButton;

    void Awake()
    {
        instance = this;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        isView = false;
    }

    public void CreateButtonOneHero()
    {
        Instantiate(heroButton).transform.parent = this.transform;
    }
}
