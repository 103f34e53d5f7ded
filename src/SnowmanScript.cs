using UnityEngine;

/// <summary>
/// While Nick is inside the trigger, the snowman is knocked away if gravity.hit is true that frame,
/// and otherwise Nick dies, unless it was hit before. The hit path needs a Duck_AI component
/// and a rigidbody on this object.
/// </summary>
[System.Serializable]
public class SnowmanScript : MonoBehaviour {

	public float pushPower = 20000f;		//holds the pushPower for Nick
	public bool entered;					//used when Nick is on top of the prefab
	public bool hitted = false;				//used if Nick hits the prefab
	public GameObject fire;					//placeholder for the fire prefab

	//Called every frame
	public virtual void  Update (){

		//check if Nick is on top of the prefab
		if(entered == true){

			//check if Nick is hitting the prefab
			if(GameObject.Find("Nick").GetComponent<gravity>().hit == true){

				//set hitted to true to not go to else part of the loop while trigger col OnTriggerEnter
				hitted = true;

				//disable the Duck_AI script so enemy doesn't move
				GetComponent<Duck_AI>().enabled = false;

				//push the prefab away and destroy it 3 seconds after Nick hits it
				rigidbody.AddForce(GameObject.Find("Nick").transform.forward * pushPower);
				// The force is added again every frame that Nick stays inside with hit true.
				Destroy(gameObject, 3);

			}else if(!hitted){

				//if not hit now or before then use the Nick's DeathByFall function.
				GameObject.Find("Nick").SendMessage("DeathByFall");
			}
		}
	}

	//used when a gameobject hits the col of this script
	public virtual void  OnTriggerEnter ( Collider other ){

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
