using UnityEngine;

public class DeathTrigger : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}

	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// While enabled, touching this trigger kills the player through the same respawn path as a fall.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col) {
		if(enabled && col.tag == "Nick"){
			GameObject.Find("Nick").SendMessage("DeathByFall");	
		}
	}
	
	public virtual void Main() {}
}
