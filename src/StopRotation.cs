/*
 * While Nick is inside this zone, GameCamera receives StopRotation and CamPivot's jumper flag is
 * set, which keeps the pivot height from being frozen in the air; leaving sends StartRotation and
 * clears jumper.
 */
using UnityEngine;

public class StopRotation : MonoBehaviour {

	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "Nick")
		{
			GameObject.Find("GameCamera").SendMessage("StopRotation");
			((CamPivot)GameObject.Find("CamPivot").GetComponent(typeof(CamPivot))).jumper = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if(other.tag == "Nick")
		{
			GameObject.Find("GameCamera").SendMessage("StartRotation");
			((CamPivot)GameObject.Find("CamPivot").GetComponent(typeof(CamPivot))).jumper = false;
		}
	}
		
	public virtual void Main() {}
}
