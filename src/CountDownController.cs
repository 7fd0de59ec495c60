/*
 * Holds the shared start flag false until EndCountDown runs, which hides and moves this object
 * back, refreshes coins, sets the flag and starts turn 1.
 */
using UnityEngine;

public class CountDownController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StaticLOLDefends.isStart = false;
	}
	
	void EndCountDown()
	{
		this.gameObject.SetActive (false);
		this.transform.localPosition = new Vector3(19.47f,3.13f,-9f);
		MenuGamePlay.intance.UpdateCoinAll();
		StaticLOLDefends.isStart = true;
		BuyButton.instance.CreateButtonOneHero();
		MenuGamePlay.intance.UpdateTurn(1);
	}
}
