/*
 * Breakable crate: Nick entering or leaving its trigger toggles entered, and Update breaks the
 * crate when entered coincides with Nick's gravity hit flag, leaving five fruit and a half-second
 * fire effect.
 */
using UnityEngine;

public class CrateAI : MonoBehaviour {
	public bool entered;
	public bool hitted;
	
	
	
	public GameObject breakFire;
	
	public GameObject fruit;

	public virtual void Update () {
	
		if (entered == true && ((gravity)GameObject.Find("Nick").GetComponent(typeof(gravity))).hit == true) {
			hitted = true;
			// Destroy takes effect at the end of the frame, so the spawns that follow still read
			// this crate's position.
			Destroy(gameObject);
			CreatFruits();
			GameObject breakPart = (GameObject)Instantiate(breakFire, transform.position, Quaternion.identity);
			Destroy(breakPart, 0.5f);
			
		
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
	
	public virtual void CreatFruits() {
		Instantiate(fruit, transform.position, Quaternion.identity);
		// The four extra fruit sit 3 units out on ±x and ±z, so a crate at (10,0,5) gives
		// (13,0,5), (7,0,5), (10,0,8) and (10,0,2).
		Instantiate(fruit, transform.position + new Vector3(3, 0, 0), Quaternion.LookRotation(new Vector3(90, 0, 0)));
		Instantiate(fruit, transform.position + new Vector3(-3, 0, 0), Quaternion.LookRotation(new Vector3(90, 0, 0)));
		Instantiate(fruit, transform.position + new Vector3(0, 0, 3), Quaternion.LookRotation(new Vector3(90, 0, 0)));
		Instantiate(fruit, transform.position + new Vector3(0, 0, -3), Quaternion.LookRotation(new Vector3(90, 0, 0)));
	} 
	
	public virtual void Main() {}
}
