/*
 * Bundles a list of Wave entries with an integer id, a patch number and a float time step, storing
 * the caller's list reference itself, so later changes to that list show through here.
 */
using System.Collections.Generic;
using UnityEngine;

public class Turn
{
    public Turn(int iDTurn, int patch, float deltaTimePerTurn, List<Wave> listWave)
    {
        this.iDTurn = iDTurn;
        this.patch = patch;
        this.deltaTimePerTurn = deltaTimePerTurn;
        this.listWave = listWave;
    }

    public int iDTurn { get; set; }
    public int patch { get; set; }
    public float deltaTimePerTurn { get; set; }
    public List<Wave> listWave { get; set; }
}
