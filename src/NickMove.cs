using UnityEngine;

[System.Serializable]
public class NickMove : MonoBehaviour {

	public float speed = 10f;		//units per second along Nick's facing
	public float turnSpeed = 90f;	//degrees per second
	public bool stopped;			//set while Nick is dead
	private CharacterController controller;

	//Called on the first frame of the game
	public virtual void  Start (){

		controller = (CharacterController)GetComponent(typeof(CharacterController));
	}

	//Called every frame
	public virtual void  Update (){

		if(!stopped){

			//Horizontal turns Nick, Vertical moves him along his facing and ab moves him up or down
			transform.Rotate(0, Input.GetAxis("Horizontal") * turnSpeed * Time.deltaTime, 0);
			Vector3 motion = transform.forward * Input.GetAxis("Vertical") * speed;
			motion.y = ((gravity)GetComponent(typeof(gravity))).ab;
			controller.Move(motion * Time.deltaTime);
		}
	}

	//used by gravity when Nick dies
	public virtual void  StopMove (){

		stopped = true;
	}

	//used by gravity when Nick respawns
	public virtual void  StartMove (){

		stopped = false;
	}
}
