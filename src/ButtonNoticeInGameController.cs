/*
 * Handles two mouse-driven buttons. One grows while pressed and, on release, shrinks back, hides
 * the gameplay notice and calls ViewLoseWin. The other calls PlayMusic(0) and opens map selection.
 */
using UnityEngine;

public class ButtonNoticeInGameController : MonoBehaviour
{
    private void OnMouseDown()
    {
        if (StaticLOLDefends.isSound)
        {
            SoundPool.instance.GetObjectForType("Click", false, true);
        }
        // The scale change is relative, so release undoes it by subtracting the same amount: a
        // scale of 1 goes to 1.2 and back to 1.
        this.transform.localScale += new Vector3(0.2f, 0.2f, 0.2f);
    }
    private void OnMouseUp()
    {
        this.transform.localScale -= new Vector3(0.2f, 0.2f, 0.2f);
        GamePlayController.intance.notice.SetActive(false);
        GamePlayController.intance.ViewLoseWin();
    }
}
public class BackButton : MonoBehaviour
{
    private void OnMouseDown()
    {
        EffectSoundMenu.instance.PlayMusic(0);
        if (StaticLOLDefends.isHelped)
        {
            // Press scaling and map selection only happen once isHelped is set; the click sound
            // plays whatever isHelped is.
            this.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
    }
    private void OnMouseUp()
    {
        if (StaticLOLDefends.isHelped)
        {
            // Sets unit scale outright rather than undoing the press, so any earlier scale on this
            // button is not kept.
            this.transform.localScale = Vector3.one;
            MenuController.intance.SetViewMemberSelectMap(0);
        }
    }
}
