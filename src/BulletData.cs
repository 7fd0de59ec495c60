/*
 * Holds the speed, dame, slow, stun and ice arrays of a bullet, set together through the
 * constructor and readable or replaceable later through public auto-properties.
 */
using UnityEngine;

public class BulletData
{
    public BulletData(float[] speedArray, int[] dameArray, int[] rateSlowArray, int[] percentSlowArray, float[] timeSlowArray, int[] rateStunArray, float[] timeStunArray, int[] rateIceArray, float[] timeIceArray)
    {
        // Each array is stored as the reference passed in, not copied, so changes made through the
        // caller's array and through these properties affect the same data.
        this.speedArray = speedArray;
        this.dameArray = dameArray;
        this.rateSlowArray = rateSlowArray;
        this.percentSlowArray = percentSlowArray;
        this.timeSlowArray = timeSlowArray;

        // Lengths are not compared here, so the arrays may differ in size or be null.
        this.rateStunArray = rateStunArray;
        this.timeStunArray = timeStunArray;

        this.rateIceArray = rateIceArray;
        this.timeIceArray = timeIceArray;
    }

    public float[] speedArray
    {
        get;
        set;
    }

    public int[] dameArray
    {
        get;
        set;
    }

    public int[] rateSlowArray
    {
        get;
        set;
    }

    public int[] percentSlowArray
    {
        get;
        set;
    }

    public float[] timeSlowArray
    {
        get;
        set;
    }

    public int[] rateStunArray
    {
        get;
        set;
    }

    public float[] timeStunArray
    {
        get;
        set;
    }

    public int[] rateIceArray
    {
        get;
        set;
    }

    public float[] timeIceArray
    {
        get;
        set;
    }
}
