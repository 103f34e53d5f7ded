using UnityEngine;

/// <summary>
/// While any object tagged Nick is inside the trigger, DeathByFall goes to the object named Nick
/// every frame. The player needs both that tag and that name.
/// </summary>
[System.Serializable]
public class RollerEnemyScript : MonoBehaviour {

	public float pushPower = 20000f;		//holds the pushPower for Nick
	public bool entered;					//used when Nick is on top of the prefab
	public bool hitted = false;				//used if Nick hits the prefab

	//Called every frame
	public virtual void  Update (){

		//check if Nick is on top first and eneter loop else don't eneter
		if(entered == true){

			//use the DeathByFall function in the gravity script
			GameObject.Find("Nick").SendMessage("DeathByFall");

		}
	}

	//used when a gameobject hits the col of this script
	public virtual void  OnTriggerEnter ( Collider other  ){

		//check if the gameobject tag is Nick
		if(other.tag == "Nick"){

			//set entered to true if tag is Nick
			entered = true;

		}else{

			//dont't do anything if it's just wall or floor
		}
	}

	//used when a gameobject leaves the trigger col
	public virtual void  OnTriggerExit (  Collider other  ){

		//check if the gameobject tag is Nick
		if(other.tag == "Nick"){

			//set entered to false if tag is Nick
			entered = false;

		}else{

			//dont't do anything if it's just wall or floor
		}
	}
}
