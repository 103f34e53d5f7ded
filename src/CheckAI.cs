/*
 * Breakable checkpoint: when the Nick-tagged player is inside its trigger while Nick's gravity hit
 * flag is set, it sends Checkpoint to Nick, spawns godHaze at its position and destroys itself.
 */
using UnityEngine;

public class CheckAI : MonoBehaviour {
	public bool entered;
	public bool hitted;
	
	public GameObject godHaze;
	
	public CheckAI() {
	}
	public virtual void Update () {
	
		if (entered == true && ((gravity)GameObject.Find("Nick").GetComponent(typeof(gravity))).hit == true) {
			hitted = true;
			GameObject.Find("Nick").SendMessage("Checkpoint");
			
			Instantiate(godHaze, transform.position, Quaternion.identity);
			
			Destroy(gameObject);
		} 
	
	}

	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "Nick")		{
			
			entered = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if(other.tag == "Nick")		{
	
			entered = false;		}
	
	}
	public virtual void Main() {}
}
