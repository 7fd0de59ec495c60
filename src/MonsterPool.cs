/// <summary>
/// An ObjectPool reachable through the static instance, which Awake sets to the last one woken.
/// </summary>
public class MonsterPool : ObjectPool
{
    public static MonsterPool instance;

    void Awake()
    {
        instance = this;
    }
}
