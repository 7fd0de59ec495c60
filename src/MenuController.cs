/*
 * SetViewMemberSelectMap shows only the view at the given index and hides the rest; an index out
 * of range hides every view.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
    public static MenuController intance;
    // The views of the select-map screen.
    public GameObject[] viewMemberSelectMap;

    void Awake()
    {
        intance = this;
    }

    public void SetViewMemberSelectMap(int index)
    {
        for (int i = 0; i < viewMemberSelectMap.Length; i++)
        {
            viewMemberSelectMap[i].SetActive(i == index);
        }
    }
}
