/*
 * Player state on Nick: ab is a vertical value held at -50 that a jump or the level end raises to
 * 30, alongside the timed jump and attack coroutines and the respawn logic. Other scripts read hit
 * to detect an active attack and reach DeathByFall, Checkpoint, falling and LevelComplete through
 * SendMessage. A respawn goes to the last checkpoint position if one was reached, otherwise to the
 * start position.
 */
using UnityEngine;
using System.Collections;

public class gravity : MonoBehaviour {
	public float ab;
	
	public Vector3 previous;
	public float velocity;
	public Vector3 startPos;
	public Vector3 checkPos;
	public bool checkReached;
	public bool jump;
	public bool hit;
	public GameObject hitFire;
	public bool dead;
	

	public bool onplatform;
	public bool isFalling;
	public AudioClip grassFootStep;
	public AudioClip iceFootStep;
	AudioClip footStep;
	public bool level;
	
	public float volRange;
	
	
	public AudioClip mHit;
	public AudioClip mJump;
	
	public gravity()
	{
		ab = -50;
	}
	
	// Use this for initialization
	public virtual void Start () {
		ab = -50;
		level=false;
		startPos = transform.position;
		
		// Scene index 6 uses the ice footstep clip with volRange 0.1; every other scene uses the
		// grass clip with volRange 0.8.
		if(Application.loadedLevel == 6)
		{
		footStep = iceFootStep;
		volRange = 0.1f;
		}
		else
		{
		footStep = grassFootStep;
		volRange = 0.8f;
		}	
	}

	public virtual IEnumerator doJump() {
		
		// A new jump waits until falling clears isFalling, which DeathByFall sends when its
		// downward ray finds Environment, so the player cannot jump again in mid-air.
		if(jump == false && isFalling == false)
		{
		jump = true;
		audio.volume = 100000;
		audio.clip = mJump;
		audio.Play();


		animation.CrossFade("Jump", 0.2f);
		animation["Jump"].speed = 0.5f;	
		ab = 30;
		
		yield return new WaitForSeconds(0.5f);
		isFalling = true;
		ab = -50;
		jump = false;
		}
	}		
	
	public virtual IEnumerator doHit() {

		audio.volume = 10000;
		audio.clip = mHit;
		audio.Play();

		GameObject Tempfire = (GameObject)Instantiate(hitFire, transform.position + new Vector3(0, 2, 0), Quaternion.identity);
		Tempfire.transform.parent = gameObject.transform;
		hit = true;
		animation.CrossFade("Attack", 0.2f);
		animation["Attack"].speed = 0.2f ;	
		// hit stays true for these 0.5 s, the window in which crates, checkpoints and enemies with
		// Nick inside their triggers count as struck.
		yield return new WaitForSeconds(0.5f);
		hit = false;	
		Destroy(Tempfire);		
	}
	
	public virtual IEnumerator DeathByFall() {
		GameObject.Find("Nick").SendMessage("StopMove");
		dead = true;	
		animation.CrossFade("Death", 0);
		animation["Death"].speed = 1 ;
		yield return new WaitForSeconds(1);
		if(checkReached)
			transform.position = checkPos;
		else
			transform.position = startPos;
		dead = false;
		GameObject.Find("Nick").SendMessage("StartMove");
		
		
	}
	
	public virtual void Checkpoint() {
		checkPos = transform.position;
		checkReached = true;
	}
	
	public virtual void falling() {
		isFalling = false;
	}
	
	public virtual void LevelComplete() {
	    level = true;
		animation.CrossFade("Level", 0.2f);
		ab = 30;
	}
		
	public virtual void Main() {}
}
