/*
 * On press, plays a click if isSound is set; while isHelped is set, press enlarges the object, and
 * release restores its scale, shows the menu and sets isPause.
 */
using UnityEngine;

public class MenuButon : MonoBehaviour {
    void OnMouseDown () {
        if (StaticLOLDefends.isSound) {
            SoundPool.instance.GetObjectForType ("Click", false, true);
        }
        if (StaticLOLDefends.isHelped) {
            transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
        }
    }

    void OnMouseUp () {
        if (StaticLOLDefends.isHelped) {
            transform.localScale = Vector3.one;
            GamePlayController.intance.menu.SetActive (true);
            StaticLOLDefends.isPause = true;
        }
    }
}
