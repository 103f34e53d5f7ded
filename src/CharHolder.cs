using UnityEngine;

[System.Serializable]
public class CharHolder : MonoBehaviour {
    //Used in LiveTrain to take it's parent transform
    public CharHolder () {
    }

    /// <summary>
    /// Parenting whatever enters makes it ride along; exit drops it to the scene root.
    /// </summary>
    public void OnTriggerEnter ( Collider col  )  {
	col.transform.parent = gameObject.transform;
}

    public void OnTriggerExit ( Collider col  )  {
	col.transform.parent = null;
}

	public void Main () {
	
	}
}
