/*
 * Fruit pickup: while an object tagged Nick overlaps its trigger, it is pushed upward every frame
 * and destroyed 5 seconds later.
 */
using UnityEngine;

public class AppleScript : MonoBehaviour {
	public float pushPower;
	public bool entered;
	public bool collected;
	public AppleScript()
	{
		pushPower = 20f;
	}

	

	// Update is called once per frame
	public virtual void Update () {
		if(entered == true)
		{
			rigidbody.AddForce(Vector3.up * pushPower);	
			// collected keeps AddCount to a single call, since this branch runs on every frame
			// Nick stays inside.
			if(!collected){
				GameObject.Find("FruitCount").SendMessage("AddCount");	
				collected = true;
			}
			Destroy(gameObject, 5);
		}
	}

	
	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "Nick")		entered = true;
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if(other.tag == "Nick")		entered = false;
	}
	
	public virtual void Main() {}
}
