/*
 * Sends Checkpoint to the Nick object as soon as anything tagged Nick enters this trigger, with no
 * attack needed.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {
	
	

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter(Collider col) {
		if(col.tag == "Nick"){
			GameObject.Find("Nick").SendMessage("Checkpoint");	
		}
	
	}
	public virtual void Main() {}
}
