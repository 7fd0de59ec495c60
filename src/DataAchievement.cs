/*
 * Plain data holders: HeroInfor keeps a hero's name, dame, speed and ability as text with an
 * integer cost, and Dialog pairs an integer id with title and notice text.
 */
using UnityEngine;
public class HeroInfor//Save Data Hero
{
    public HeroInfor(string name, string dame, string speed, string ability, int cost)
    {
        this.name = name;
        this.dame = dame;
        this.speed = speed;
        this.ability = ability;
        // Only cost is numeric; dame, speed and ability are stored exactly as the strings given.
        this.cost = cost;
    }
    public string name { get; set; }
    public string dame { get; set; }
    public string speed { get; set; }
    public string ability { get; set; }
    public int cost { get; set; }
}
public class Dialog
{
    public Dialog(int iD, string title, string notice)
    {
        this.iD = iD;
        this.title = title;
        this.notice = notice;
    }
    public int iD { get; set; }
    public string title { get; set; }
    public string notice { get; set; }
}
