/*
 * Component with empty Start, Update and Main methods that adds no behaviour.
 */
using UnityEngine;

public class CharecterHolder : MonoBehaviour {

	public virtual void Start () {
	
	}

	public virtual void Update () {
	
	}
	
	public virtual void Main() {}
}
