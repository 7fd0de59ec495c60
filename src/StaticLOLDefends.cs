using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's shared state, read by every script.
/// </summary>
public static class StaticLOLDefends
{
    public static bool isSound = true;
    // No code of the project runs the help steps, so the help counts as done.
    public static bool isHelped = true;
    public static bool isStart;
    public static bool isPause;
    public static int countIdHelp;
    public static List<List<Vector2>> listPatch = new List<List<Vector2>>();
}
