using UnityEngine;

[System.Serializable]
public class NPC_FlyingPlatform_AI : MonoBehaviour {
	//Very Simple Platform Movement based on two points

    public Transform dest ;
    public Transform org ;
    public bool change ;
	
	/// <summary>
	/// Units per frame, not scaled by deltaTime, so platform speed follows frame rate.
	/// </summary>
	public float speed;
	public bool entered;
    public NPC_FlyingPlatform_AI () {
    }

    public void Update () {
		
	//Platform is changing its current state when dest or org are reached
		if(transform.position == dest.position)
			change=true;
		// MoveTowards lands exactly on the target, so these checks flip direction at each end.
		if(transform.position == org.position)
			change=false;
	//Move the platform to its next position depending from state
        if(change)
        transform.position = Vector3.MoveTowards(transform.position, org.position, speed);
        else
        transform.position = Vector3.MoveTowards(transform.position, dest.position, speed);
      
    }

    public void Main () {
	
	}
}
