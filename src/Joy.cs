using UnityEngine;
using System.Collections;

public class Joy : MonoBehaviour {
	
	public GameObject obj;

	// Use this for initialization
	public virtual IEnumerator Start () {
		// The Joy animation plays first, then after 3 seconds obj spawns at offset (-4, 15, 3).
		animation.CrossFade("Joy", 0.2f);	
		animation["Joy"].speed = 1;
		yield return new WaitForSeconds(3);
		Instantiate(obj, transform.position + new Vector3(-4, 15, 3), Quaternion.identity);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}	
	
	public virtual void Main() {}
}
