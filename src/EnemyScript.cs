using UnityEngine;

public class EnemyScript : MonoBehaviour {
	public float pushPower;
	public bool entered;
	public bool hitted;
	
	public EnemyScript () {
		pushPower = 20000;
	}


	// Update is called once per frame
	public virtual void Update () {
		// Contact without an attack kills the player. With an attack, the enemy's AI is disabled,
		// it is knocked along the player's forward, and it is removed after 3 s; once hit, it no
		// longer kills.
		if(entered == true){
			if(((gravity)GameObject.Find("Nick").GetComponent(typeof(gravity))).hit ==true)
			{
				hitted = true;
				((NPC_Enemy_AI)GetComponent(typeof(NPC_Enemy_AI))).enabled = false;
				rigidbody.AddForce(GameObject.Find("Nick").transform.forward * pushPower);	
				Destroy(gameObject,3);
			}
			else if(!hitted){
		    	GameObject.Find("Nick").SendMessage("DeathByFall");
			}
	    
	    }
		
	}
	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "Nick"){
			entered = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if(other.tag == "Nick"){
			entered = false;
		}
	}
	
	public virtual void Main() {}
}
