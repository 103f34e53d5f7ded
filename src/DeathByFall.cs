using UnityEngine;

public class DeathByFall : MonoBehaviour  {

	public  float lastPositionY; 
	public float fallDistance;
	public Transform player;
	public  bool inAir;
	private CharacterController controller;

	// Use this for initialization
	public virtual void Start () {
		controller = (CharacterController)GameObject.Find("Nick").GetComponent(typeof(CharacterController));
	}
	
	// Update is called once per frame
	public virtual void Update () {
		//Laser
 		RaycastHit hit = new RaycastHit();
		Debug.DrawRay(transform.position+new Vector3(0,2,0), (Vector3.down * 2));

		//Check that we should check fall distance
		if(Physics.Raycast(transform.position+new Vector3(0,2,0), Vector3.down, out hit, 4) && !(fallDistance >= 90))
		{
			// Don't add fall distance if we are above environment
			if(hit.collider.tag == "Environment")
			{
				fallDistance = 0;
				lastPositionY = 0;
				inAir = false;
				// This clears gravity.isFalling, so the player can jump again.
				GameObject.Find("Nick").SendMessage("falling");
			}
		}else{
			inAir = true;
		}
		
		//If we fall
		if(!(lastPositionY <= player.transform.position.y))
		{
			// This adds only the drop: from 10 to 8 adds 2. After a reset to 0, a player below y=0
			// counts as falling.
			fallDistance += lastPositionY - player.transform.position.y;
		}
		lastPositionY = player.transform.position.y;
		
		//Check fall distance death
		if(fallDistance >= 100)
		{
			GameObject.Find("Nick").SendMessage("DeathByFall");
			fallDistance = 0;
			lastPositionY = 0;
		}
		
		//Setting our fall distance to 0 
		if(!(fallDistance > 90))
		{
			if(controller.isGrounded)
			{
				fallDistance = 0;
				lastPositionY = 0;
			}
		}
	}
	
	public virtual void Main() {}
}
