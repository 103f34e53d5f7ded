using UnityEngine;

[System.Serializable]
public class Roller : MonoBehaviour {

	public Transform[] waypoints;           //array for holding waypoints

	private int current_waypoint;           //holds the current waypoint
	/// <summary>
	/// Distance per frame, not per second. MoveTowards stops exactly on the target, so the equality
	/// test above can fire.
	/// </summary>
	public float speed;                     //distance moved towards the waypoint each frame

	public bool entered = false;            //check if player is ontop

	//Called on the first frame of the game
	public virtual void  Start (){

		//being at waypoint 0
		current_waypoint = 0;
	}

	//Called every frame
	public virtual void  Update (){

		//move towards to 1st waypoint in the array
		if(transform.position == waypoints[current_waypoint].position)
			current_waypoint++;

		// After the last waypoint the roller destroys itself. An empty waypoints array throws on
		// the index above first.
		if(current_waypoint == waypoints.Length){

			//destroy prefab once it reaches last waypoint
			Destroy(gameObject);

		}else{

			//move the prefab towards the next waypoint at every update
			transform.position = Vector3.MoveTowards(transform.position, waypoints[current_waypoint].position, speed);
		}
	}
}
