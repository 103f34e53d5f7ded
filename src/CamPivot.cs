/*
 * Each frame, keeps a camera pivot 2 units along x from the nick transform and gives it the same
 * rotation as nick.
 */
using UnityEngine;

public class CamPivot : MonoBehaviour {
	public Transform nick;
	public bool jumper;

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// While nick is in the air and jumper is off, the pivot keeps its current height;
		// otherwise it sits 16 units above nick.
		if(((DeathByFall)nick.gameObject.GetComponent(typeof(DeathByFall))).inAir == true && !jumper){
			transform.position = new Vector3(nick.position.x + 2, transform.position.y, nick.position.z);
		}else{
			transform.position = new Vector3(nick.position.x + 2, nick.position.y + 16, nick.position.z);
		}
		transform.rotation = nick.rotation;
	}
	
	public virtual void Main() {}
}
