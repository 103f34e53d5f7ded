/*
 * Coconut-throwing loop: WaitForIt plays Throw and waits waitingTime, then Throwit plays the sound
 * if the source is idle, waits throwTime, and launches a coconut from handPoint along the monkey's
 * forward, removing it after 5 s.
 */
using UnityEngine;
using System.Collections;

public class MonkeyAI : MonoBehaviour {
	
	
	public int throwTime;	
	public int waitingTime;
	
	public Transform handPoint;

	public Transform coconut;
	
	public float pushPower;
	
	public AudioClip monk;
	public MonkeyAI () {
		throwTime = 0;
		waitingTime = 1;
		pushPower = 2000f;
	}

	public virtual void Start () {
		StartCoroutine(WaitForIt());
	}	
	
	public virtual IEnumerator WaitForIt() {
		
		animation.CrossFade("Throw", 0.1f);  
		animation["Throw"].speed = 0.5f;	
		yield return new WaitForSeconds(waitingTime);
		
		StartCoroutine(Throwit());
		
		
	}

	public virtual IEnumerator Throwit() {
	
		if(!audio.isPlaying)
		{	
		audio.clip = monk;		
		audio.Play();
		}
		animation.CrossFade("Animation", 0.1f);  
		animation["Animation"].speed = 0.5f;	
	
		yield return new WaitForSeconds(throwTime);
		Transform objCoco = (Transform)Instantiate(coconut, handPoint.transform.position, Quaternion.identity);
		objCoco.rigidbody.AddForce(transform.forward * pushPower);
		Destroy(objCoco.gameObject, 5);
		// Calling Start again begins a new WaitForIt, so the cycle repeats every waitingTime +
		// throwTime seconds, which is 1 s with the defaults.
		Start();
		
	}
	
	public virtual void Main() {}
}
