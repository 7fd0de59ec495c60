/*
 * On start, moves every SpriteRenderer under this object, including inactive ones, onto one fixed
 * sorting layer ID.
 */
using UnityEngine;

public class SetSprite : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        ChangeSortLayer();
    }

    private void ChangeSortLayer()
    {
        // Passing true also returns renderers on inactive children.
        SpriteRenderer[] listSprite = gameObject.GetComponentsInChildren<SpriteRenderer>(true);
        if (listSprite.Length > 0)
        {
            foreach (SpriteRenderer one in listSprite)
            {
                // Overwrites each renderer's existing sorting layer.
                one.sortingLayerID = 122;
            }
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sortingLayerID = 122;
        }
    }

}
