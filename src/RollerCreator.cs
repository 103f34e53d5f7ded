using UnityEngine;
using System.Collections;

[System.Serializable]
public class RollerCreator : MonoBehaviour {

	public GameObject roller;


	// Use this for initialization
	public virtual void  Start (){

		//start creating roller prefab
		StartCoroutine(GoCreat());
	}

	//used to create roller prefab every 2 seconds
	public virtual IEnumerator  GoCreat (){

		while(true) {
			
			Instantiate(roller, transform.position, Quaternion.identity);
			// WaitForSeconds follows Time.timeScale, so no rollers spawn while the game is paused.
			yield return new WaitForSeconds(2);
		}
	}
}
