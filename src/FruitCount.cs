using UnityEngine;

[System.Serializable]
public class FruitCount : MonoBehaviour {

	public int count;		//holds the number of fruits picked up

	//called by an apple when Nick picks it up
	public virtual void  AddCount (){

		count++;

		//show the count on screen
		guiText.text = "" + count;
	}

	//called when the level is complete
	public virtual void  UpdateAppleCount (){

		//save the count so it outlives the scene change
		PlayerPrefs.SetInt("AppleCount", count);
	}
}
