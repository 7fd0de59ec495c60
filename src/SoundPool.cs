/// <summary>
/// An ObjectPool reachable through the static instance, which Awake sets to the last one woken.
/// </summary>
public class SoundPool : ObjectPool
{
    public static SoundPool instance;

    void Awake()
    {
        instance = this;
    }
}
