using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){

	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}

	//loads the level selector
	public virtual void  GotoLevelSelector (){
		
		// Needs a scene named LevelSelector in the build settings.
		Application.LoadLevel("LevelSelector");
		
	}
}
