using UnityEngine;

/// <summary>
/// Plain data for one shop item; no value is checked or clamped here.
/// </summary>
public class ItemInfor
{
	public string name{ set; get; }
	public int cost{ set; get; }
	/// <summary>
	/// Stack limit for how many of this item can be held.
	/// </summary>
	public int max{ set; get; }

	public int dame { set; get; }

	/// <summary>
	/// Speed is the only float stat; every other bonus is a whole number.
	/// </summary>
	public float speed { set; get; }

	public int crit { set; get; }
	public int blood { set; get; }
	public int startGood { set; get; }

	public int extirpateGood { set; get; }

	public int secondsGood { set; get; }

	public int percentDame { set; get; }

	public string describe { set; get; }

	/// <summary>
	/// Initializes a new instance of the <see cref="ItemInfor"/> class.
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="cost">Cost.</param>
	/// <param name="max">Max.</param>
	/// <param name="dame">Dame.</param>
	/// <param name="speed">Speed.</param>
	/// <param name="crit">Crit.</param>
	/// <param name="blood">Blood.</param>
	/// <param name="startGood">Start good.</param>
	/// <param name="extirpateGood">Extirpate good.</param>
	/// <param name="secondsGood">Seconds good.</param>
	/// <param name="percentDame">Percent dame.</param>
	/// <param name="describe">Describe.</param>
	public ItemInfor (string name, int cost, int max, int dame, float speed, int crit, int blood, int startGood, int extirpateGood, int secondsGood, int percentDame, string describe)
	{
		this.name = name;
		this.cost = cost;
		this.max = max;
		this.dame = dame;
		this.speed = speed;
		this.crit = crit;
		this.blood = blood;
		this.startGood = startGood;
		this.extirpateGood = extirpateGood;
		this.secondsGood = secondsGood;
		this.percentDame = percentDame;
		this.describe = describe;
	}
}
