/*
 * Holds five stat arrays for a character, each stored as the same reference passed in, so no copy
 * is made and no lengths are checked.
 */
using UnityEngine;

public class CharacterData {
    /// <summary>
    /// Later changes to these arrays by the caller are seen through this object too.
    /// </summary>
    public CharacterData (int[] costArray, float[] speedFireArray, int[] rateSkillArray, int[] rateCritArray, float[] rangeArray) {
        this.costArray = costArray;
        this.speedFireArray = speedFireArray;
        this.rateSkillArray = rateSkillArray;
        this.rateCritArray = rateCritArray;
        this.rangeArray = rangeArray;
    }

    public int[] costArray { get; set; }

    public float[] speedFireArray { get; set; }

    public int[] rateSkillArray { get; set; }

    public int[] rateCritArray { get; set; }

    public float[] rangeArray { get; set; }

}
