using UnityEngine;

/// <summary>
/// The range marker; its art is a circle of radius 1 at scale 1.
/// </summary>
public class Range : MonoBehaviour
{
    public static Range instance;
    public bool isView;
    public Transform curentTower;

    void Awake()
    {
        instance = this;
    }

    public void View(Transform tower, float range)
    {
        transform.position = tower.position;
        transform.localScale = new Vector3(range, range, 1f);
        gameObject.SetActive(true);
        curentTower = tower;
        isView = true;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        isView = false;
    }
}
