using UnityEngine;

[System.Serializable]
public class MenuContiue : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}

	//sets the main menu as current level and shows the load screen
	public virtual void  Continue (){

		// The load screen reads CurrentLevel on start, so this must be written before the scene
		// change.
		PlayerPrefs.SetString("CurrentLevel","MainMenu");

		Application.LoadLevel("LoadScreen");
	}
}
