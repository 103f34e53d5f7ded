/*
 * Kills the player on contact: the trigger callbacks raise a flag while a collider tagged Nick is
 * inside, and Update sends DeathByFall to the object named Nick every frame the flag stays raised.
 */
using UnityEngine;

[System.Serializable]
public class MonkeyEnemyScript : MonoBehaviour {
	
	public float pushPower;
	
    public bool entered ;
	public bool hitted ;
    public MonkeyEnemyScript () {
        pushPower = 20000;
    }

    //Called every frame
    public void Update () {
		
    	// The message repeats each frame until OnTriggerExit clears the flag.
    	if(true==entered)
    		GameObject.Find("Nick").SendMessage("DeathByFall");
     
 
}

    //Collider Sensor
    public void OnTriggerEnter ( Collider other  )  {

    if( other.tag=="Nick" )
	{
		entered =true;
		
	}
}

    public void OnTriggerExit ( Collider other  )  {

    if( other.tag=="Nick" )
	{
		entered =false;
		
	}
}

    public void Main () {
	
	}
}
