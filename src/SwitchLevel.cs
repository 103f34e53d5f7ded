using UnityEngine;

/// <summary>
/// CurrentLevel must hold a scene name before this scene opens.
/// </summary>
[System.Serializable]
public class SwitchLevel : MonoBehaviour {

	//called on the first frame of the game
	public virtual void  Start (){

		//load the level where the player ended at last time
		Application.LoadLevel(PlayerPrefs.GetString("CurrentLevel"));

	}

	//called every frame
	public virtual void  Update (){
	
	}
}
