/*
 * Holds four numeric enemy stats (blood, speed, reward, dame) that the constructor sets together
 * and that stay freely reassignable afterwards.
 */
using UnityEngine;

public class MonsterData
{
    public MonsterData(int blood, float speed, int reward, int dame)
    {
        this.blood = blood;
        this.speed = speed;
        this.reward = reward;
        this.dame = dame;
    }

    public int blood { get; set; }
    public float speed { get; set; }
    public int reward { get; set; }
    public int dame { get; set; }
}
