/*
 * Describes one wave by an enemy id, an integer value, two float time gaps and blood and speed
 * increments, all public and reassignable.
 */
using UnityEngine;

public class Wave
{
    /// <summary>
    /// Leaves every property at its default, zero for each number, until a caller assigns it.
    /// </summary>
    public Wave()
    {

    }

    public Wave(int iDEnemy, int value, float deltaTimePerUnit, float deltaTimePerWave, int bloodAdd, float speedAdd)
    {
        this.iDEnemy = iDEnemy;
        this.value = value;
        this.deltaTimePerUnit = deltaTimePerUnit;
        this.deltaTimePerWave = deltaTimePerWave;
        this.bloodAdd = bloodAdd;
        this.speedAdd = speedAdd;
    }

    public int iDEnemy { get; set; }
    public int value { get; set; }
    public float deltaTimePerUnit { get; set; }
    public float deltaTimePerWave { get; set; }

    public int bloodAdd { get; set; }
    public float speedAdd { get; set; }
}
