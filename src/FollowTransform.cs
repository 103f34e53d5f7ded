/*
 * Each frame, copies targetTransform's position onto this object, and also its forward direction
 * while faceForward is set; StopRotation and StartRotation, the message names the StopRotation
 * trigger sends, switch that flag.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour {
	
	
	public Transform targetTransform;
	public bool faceForward;
	private Transform thisTransform;
		
	public virtual void Start () {
		thisTransform = transform;
	}
	
	public virtual void Update () {
		thisTransform.position = targetTransform.position;
		if(faceForward) thisTransform.forward = targetTransform.forward;
	}
	
	public virtual void StopRotation() {
		faceForward = false;
	}
	
	public virtual void StartRotation() {
		faceForward = true;
	}
	
	public virtual void Main() {}
}
