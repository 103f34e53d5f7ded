using UnityEngine;

[System.Serializable]
public class indiegogo : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}

	//opens the indiegogo campaign page
	public virtual void  openIG (){

		// Opens the campaign page in the default browser; meant to be called from a button.
		Application.OpenURL("http://crasher-game.example/scripts/campaign.html");

	}
}
