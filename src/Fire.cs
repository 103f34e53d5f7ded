using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fire : MonoBehaviour {
	
	public float startTime ;
	public float waitTime ;
	public float fireTime ;
	public bool started ;
	public GameObject fire;
	
	public Fire () {
		//Fire obstacle script
		//Fire arrives from the ground, but the death trigger is set when it appears
		//Cause instantiating is done at height-6+1 when trigger is set to 6
		startTime = 1;
		waitTime = 3;
		fireTime = 2;
	}
	
	public IEnumerator Start () {
		yield return new WaitForSeconds(startTime);
		StartCoroutine( goFire());
	
	
	}

	//Fires producing
	public IEnumerator goFire () {
		// Cycle is lethal for fireTime, then harmless for waitTime: 2 s on, 3 s off by default.
		while(true)
		{

		((DeathTrigger) GetComponent(typeof(DeathTrigger))).enabled = true;
		// Spawned 6 units below and aimed along transform.up so it rises out of the ground.
		GameObject firePart = (GameObject)Instantiate(fire,transform.position - new Vector3(0,6,0), Quaternion.LookRotation(transform.up));
	
		yield return new WaitForSeconds(fireTime);
		Destroy(firePart);
		
		((DeathTrigger) GetComponent(typeof(DeathTrigger))).enabled = false;
		yield return new WaitForSeconds(waitTime);
		}
	}

	public void Main () {
	
	}
}
