using UnityEngine;

/// <summary>
/// Turns 5 degrees about local x each frame, so spin speed follows frame rate.
/// </summary>
[System.Serializable]
public class SnowRock : MonoBehaviour {

	//Called on the first frame of the game
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){

		//make the rock rotate around the x axis (just a better look)
		transform.Rotate(-5, 0, 0);
	}
}
