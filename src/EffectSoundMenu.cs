/*
 * Plays one of the listed menu sounds by index, through the static instance, and only while
 * StaticLOLDefends.isSound is set.
 */
using UnityEngine;

public class EffectSoundMenu : MonoBehaviour
{
    public static EffectSoundMenu instance;
    public AudioSource[] listSound;

    void Awake()
    {
        instance = this;
    }

    public void PlayMusic(int index)
    {
        if (StaticLOLDefends.isSound)
        {
            listSound[index].Play();
        }
    }
}
