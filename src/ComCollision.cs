/*
 * Component whose only member is an empty Main method, so it adds no behaviour.
 */
using UnityEngine;

public class ComCollision : MonoBehaviour {

	public virtual void Main() {}
}
