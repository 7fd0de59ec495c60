/*
 * Builds a path from the child positions, shifted 0.32 right and down, adds it to the shared path
 * list and places a pooled spawn spot at its first point.
 */
using UnityEngine;
using System.Collections.Generic;

public class WayPointsController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		List<Vector2> patch = new List<Vector2> ();
		foreach (Transform tran in this.transform) {
			Vector2 v = tran.position;
			patch.Add (new Vector2 (v.x + 0.32f, v.y - 0.32f));
		}
		StaticLOLDefends.listPatch.Add(patch);
		GameObject obj = MonsterPool.instance.GetObjectForType ("Spawn_Spot",false , false );
		obj.transform.parent = this.transform.parent.parent;
		// This needs at least one child transform, because indexing point 0 of an empty list
		// throws.
		obj.transform.localPosition = patch [0];
	}
	
}
