using UnityEngine;


/// <summary>
/// StartLevel saves the number as text, and the load screen loads a scene by that name, so 2 opens
/// the scene named 2.
/// </summary>
[System.Serializable]
public class LevelSelector : MonoBehaviour {

	/// <summary>
	/// Only 1, 2 and 3 move the marker. It sits 100 units below the object named l1, l2 or l3.
	/// </summary>
	public int selectedLevel = 1;	//holds the number of the selected level

	// Use this for initialization
	public virtual void  Start (){

	}

	// Update is called once per frame
	public virtual void  Update (){

		//move the banana to every button
		if(selectedLevel == 1){

			transform.position = GameObject.Find("l1").transform.position + new Vector3(0,-100,0);

		}
		if(selectedLevel == 2){

			transform.position = GameObject.Find("l2").transform.position + new Vector3(0,-100,0);

		}
		if(selectedLevel == 3){

			transform.position = GameObject.Find("l3").transform.position + new Vector3(0,-100,0);

		}
	}

	//functions are called when a level is selected
	public virtual void  Setleve1 (){

		selectedLevel = 1;
	}

	//functions are called when a level is selected
	public virtual void  Setleve2 (){
		
		selectedLevel = 2;
	}

	//functions are called when a level is selected
	public virtual void  Setleve3 (){
		
		selectedLevel = 3;
	}

	//called when ok button is pressed
	public virtual void  StartLevel (){

		//save the selected level as the current level
		PlayerPrefs.SetString("CurrentLevel","" + selectedLevel);

		//show the load screen, which loads the selected level
		Application.LoadLevel("LoadScreen");

	}
}
