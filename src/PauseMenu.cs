using UnityEngine;

/// <summary>
/// Shows or hides the pause overlay and freezes play with Time.timeScale. The p key, Pause and
/// Unpause all flip paused instead of setting it, so they must take turns or the key will pick the
/// wrong branch.
/// </summary>
[System.Serializable]
public class PauseMenu : MonoBehaviour {

	public GameObject pauseImg;			//holds the bg image for the pause menu
	public bool paused;					//checks if game is paused
	public GameObject btnPause;			//holds the pause button
	public GameObject btnRestart;		//holds the restart button
	public GameObject btnResume;		//holds the resume button
	public GameObject btnQuit;			//holds the quit button
	public GameObject txtPaused;		//holds the pause text
	public GameObject panel;			//holds the TouchPad game object
	public GameObject jump;				//holds the jump button game object
	public GameObject hit;				//holds the hit button game object
	public GameObject ap;				//holds the auto pilot button game object

	//Called on the first frame of the game
	public virtual void  Start (){}
	
	//Called every frame
	public virtual void  Update (){

		// The key path leaves panel, jump, hit and ap as they are, unlike Pause and Unpause.
		if (Input.GetKeyDown("p")) {

			if(!paused){

				//set to true one by one so there won't be a problem
				pauseImg.active = true;
				btnRestart.active = true;
				btnResume.active = true;
				btnQuit.active = true;
				btnPause.active = false;
				txtPaused.active = true;
				//set timescale to zero to freeze the game 
				Time.timeScale = 0;
				//change the bool's value
				paused = !paused;

			}else{

				//set to false one by one so there won't be a problem
				pauseImg.active = false;
				btnRestart.active = false;
				btnResume.active = false;
				btnQuit.active = false;
				btnPause.active = true;
				txtPaused.active = false;
				//set timescale to one to unfreeze game
				Time.timeScale = 1;
				//change the bool's value
				paused = !paused;
			}
		}
	}

	//used for pausing the game
	public virtual void  Pause (){
		
		//set to true one by one to pause game
		pauseImg.active = true;
		btnRestart.active = true;
		btnResume.active = true;
		btnQuit.active = true;
		btnPause.active = false;
		txtPaused.active = true;
		// panel is shown while paused and hidden on resume, the reverse of the jump, hit and ap
		// buttons.
		panel.active = true;
		hit.active = false;
		jump.active = false;
		//set timescale to zero to freeze the game
		Time.timeScale = 0;
		ap.active = false;
		//change the bool's value
		paused = !paused;
	}
	
	//used for unpausing the game
	public virtual void  Unpause (){
		
		//set to false one by one to unpause the game
		pauseImg.active = false;
		btnRestart.active = false;
		btnResume.active = false;
		btnQuit.active = false;
		btnPause.active = true;
		txtPaused.active = false;
		panel.active = false;
		hit.active = true;
		jump.active = true;
		ap.active = true;
		//set timescale to one to unfreeze the game
		Time.timeScale = 1;
		//change the bool's value
		paused = !paused;
	}

	//used to restart the game level
	public virtual void  Restart (){

		//set timescale to one to unfreeze the game
		Time.timeScale = 1;

		//reload game level
		Application.LoadLevel(Application.loadedLevel);
	}

	//used o dispay the game's main menu
	public virtual void  Quit (){

		//set timescae to one to unfreeze game
		Time.timeScale = 1;

		//load level MainMenu
		Application.LoadLevel("MainMenu");
	}
}
