/*
 * Hopping duck: the coroutine started in Start pushes the rigidbody up and along dir every
 * waitTime seconds, turning around after a run of hops; the trigger handlers only track whether
 * Nick is inside.
 */
using UnityEngine;
using System.Collections;

public class Duck_AI : MonoBehaviour {


	public float pushPower;
	public bool entered;
	public bool hitted;
	public int waitTime;
	public int jumps;	

	public Duck_AI(){
		pushPower = 200f;
	}

	public virtual void Start (){
		StartCoroutine(DoJump());
	}	

	public virtual IEnumerator DoJump (){ 
		int i = 0;
		Vector3 dir = (-1) * transform.forward;

		while(true){	
			// With jumps = 3, four hops happen before i exceeds 3, so each leg is jumps + 1 hops
			// before dir and the facing flip.
			if(i > jumps){
				dir *= -1;
				transform.Rotate(0,180,0);
				i = 0;
			}
			i++;
			rigidbody.AddForce (transform.up * pushPower);
			rigidbody.AddForce (dir * pushPower);
			yield return new WaitForSeconds(waitTime);
		}		
	}

	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "Nick")		{
			entered = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if(other.tag == "Nick")		{
			entered = false;		
		}
	}
	
	public virtual void Main() {}
}
