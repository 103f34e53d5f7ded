/*
 * Level exit: when Nick enters, it messages FruitCount and Nick, waits 3 seconds, stores
 * LevelComplete as CurrentLevel and loads the LoadScreen scene.
 */
using UnityEngine;
using System.Collections;

public class LevelComplete : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}

	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider col) { 
		if(col.tag == "Nick"){
			GameObject.Find("FruitCount").SendMessage("UpdateAppleCount");
			GameObject.Find("Nick").SendMessage("LevelComplete");
			yield return new WaitForSeconds(3);
			PlayerPrefs.SetString("CurrentLevel", "LevelComplete");
			Application.LoadLevel("LoadScreen");
		}
	
	}
	
	public virtual void Main() {}
}
