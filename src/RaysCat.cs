/*
 * On each left-button press, a point test at the mouse's world position looks for a collider whose
 * parent is tagged Character or Tower, and shows that parent's attack range through the shared
 * Range object. Open panels take the click first: a visible buy panel or range display is hidden
 * instead. When StaticLOLDefends.isHelped is false, a selection only goes through while
 * countIdHelp equals 13, and that click moves it to 14.
 */
using UnityEngine;

public class RaysCat : MonoBehaviour
{
    private void Awake()
    {
        // Sets a fullscreen 1280x800 display once at startup, before any Update runs.
        Screen.SetResolution(1280, 800, true);
    }

    void Update ()
    {
        if(Input.GetMouseButtonDown(0))
        {
             // A zero direction turns the raycast into a point test that returns the collider
             // containing the clicked world point; Camera.main must exist for the conversion.
             RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // The hit collider belongs to a child object, so tag, scale and attack radius are
                // read from its parent. A hit collider with no parent is passed over.
                if(hit.collider.transform.parent != null && (hit.collider.transform.parent.tag.Equals("Character") || hit.collider.transform.parent.tag.Equals("Tower")))
                {
                    if (StaticLOLDefends.isSound)
                    {
                        // The click sound plays for every click on a tagged parent, whether it
                        // then selects or closes a panel.
                        SoundPool.instance.GetObjectForType("Click", false, true);
                    }
                    if (!BuyButton.instance.isView)
                    {
                        if (!Range.instance.isView)
                        {
                            if (StaticLOLDefends.isHelped)
                            {
                                // Only the x scale turns the local collider radius into world
                                // units, e.g. radius 2 at scale 1.5 shows a range of 3; the parent
                                // must carry a CircleCollider2D.
                                float scale = hit.collider.transform.parent.localScale.x;
                                float distanceAtck = hit.collider.transform.parent.GetComponent<CircleCollider2D>().radius;
                                if(Range.instance.isView && Range.instance.curentTower.Equals(hit.collider.transform.parent))
                                {
                                    Range.instance.Hide();
                                }
                                else
                                {
                                    Range.instance.View(hit.collider.transform.parent, scale * distanceAtck);
                                }                               
                            }
                            else if(StaticLOLDefends.countIdHelp == 13)
                            {
                                float scale = hit.collider.transform.parent.localScale.x;
                                float distanceAtck = hit.collider.transform.parent.GetComponent<CircleCollider2D>().radius;
                                if (Range.instance.isView && Range.instance.curentTower.Equals(hit.collider.transform.parent))
                                {
                                    Range.instance.Hide();
                                }
                                else
                                {
                                    Range.instance.View(hit.collider.transform.parent, scale * distanceAtck);
                                }
                                // With the counter at 14 and isHelped still false, later clicks
                                // fall into neither branch.
                                StaticLOLDefends.countIdHelp = 14;


                            }
                        }
                        else
                        {
                            // A click while a range is shown only hides it, so choosing another
                            // object needs a second click.
                            Range.instance.Hide();
                        }
                               
                    
                    }
                    else
                    {
                        // An open buy panel absorbs the click: it is closed and nothing else
                        // happens.
                        BuyButton.instance.Hide();
                    }                    
                }                
            }
        }		
	}
}
