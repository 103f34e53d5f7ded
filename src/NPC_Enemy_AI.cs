using UnityEngine;

[System.Serializable]
public class NPC_Enemy_AI : MonoBehaviour {
    //Simple waypoint-based Movement for NPCs
    public int id ;
    public GameObject[] waypoints;
    private int current_waypoint;
    public int speed ;
    public AudioClip donk ;
    public AudioClip sol ;
    private AudioClip noise ;
    public NPC_Enemy_AI () {
        speed = 3;
    }

    public void start () {

    }

    //Called every frame
    public void Update () {

    // An empty waypoints array throws here.
    Vector3 direction = waypoints[current_waypoint].transform.position - transform.position;
	Quaternion newRotation = Quaternion.LookRotation(waypoints[current_waypoint].transform.position - transform.position);



		// Within 1 unit counts as arrival; otherwise it moves at speed units per second.
		if ( direction.magnitude >= 1 ) {
			//move Npc towards waypoint
			//Also rotates it to face the waypoint
			//When at waypoint stop and rotate towards next waypoint
			rigidbody.velocity = direction.normalized * speed;
		} else {
        current_waypoint++;
			// Wraps so the route loops forever.
			if (current_waypoint == waypoints.Length) {
				current_waypoint = 0;
			}
			//Sound Selection depending on name
			if(gameObject.name=="donkey")
				noise=donk;
			else if(gameObject.name=="solenodonte")
				noise=sol;
			// Names other than donkey or solenodonte keep the previous clip, none at first.
			audio.clip = noise;
			audio.Play();
		}
        transform.rotation = Quaternion.Slerp (transform.rotation, newRotation, 5 * Time.deltaTime);
}

    public void Main () {
	
	}
}
