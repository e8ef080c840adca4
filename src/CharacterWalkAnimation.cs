/*
 * Moves a pedestrian forward each frame at MovingForce units per second and plays its Animation
 * clip at AnimationSpeed. It turns the pedestrian 90 degrees at triggers named TurnRight or
 * TurnLeft. Hits by cars or buildings stop and topple it and start a timer that restores its
 * starting pose after 30 seconds, while bullet hits also blast it away.
 */
using UnityEngine;

public class CharacterWalkAnimation : MonoBehaviour {

	public GameObject Character;
	public Animation CharacterMoveAnimation;

	public float MovingForce = 100f;

	public float AnimationSpeed = 1f;

	private Quaternion identity = Quaternion.Euler(0f, 90f, 0f);

	public float TimeSinceHit = 0f;
	public static int PedestrianTotals = 100;
	public bool StartHitTimer = false;
	public bool PedestrianHit = false;

	public Vector3 StartingPosition = Vector3.zero;
	public Quaternion StartingRotation;
	void Start()
	{
		// collect the starting Position and Rotation values.
		StartingPosition = this.gameObject.transform.position;
		StartingRotation = this.gameObject.transform.rotation;
	}
	// Update is called once per frame
	void Update () 
	{
		//set character as the current object
		Character = this.gameObject;
		//set Character animation to AnimationSpeed
		CharacterMoveAnimation["Animation"].speed = AnimationSpeed;

		//translate character forward
		Character.transform.Translate (Vector3.forward * Time.deltaTime * MovingForce);

		// This check runs before the timer logic below, so a revive clears PedestrianHit and the
		// same frame then resets TimeSinceHit to 0.
		if ( TimeSinceHit >= 30) 
		{
			// revive pedestrian after 30 seconds
			Character.transform.position = StartingPosition;
			Character.transform.rotation = StartingRotation;

			Character.rigidbody.freezeRotation = true;

			Character.GetComponent<Animation> ().enabled = true;
			// Revived pedestrians walk at 0.8 and animate at 0.4, not at the field defaults of 100
			// and 1.
			Character.GetComponent<CharacterWalkAnimation> ().MovingForce = 0.8f;
			Character.GetComponent<CharacterWalkAnimation> ().AnimationSpeed = 0.4f;

			PedestrianHit = false;
		}

		if (PedestrianHit == true) {
			StartHitTimer = true;
		}
		if (PedestrianHit == false) {
			StartHitTimer = false;
		}

		// TimeSinceHit counts seconds only while hit; at 60 fps, for example, it reaches 30 after
		// about 1800 frames.
		if (StartHitTimer == true) 
		{
			TimeSinceHit += Time.deltaTime;
		}
		if (StartHitTimer == false) 
		{
			TimeSinceHit = 0;
		}

	}
	void OnTriggerEnter (Collider TurnSpot)
	{
		// turn pedestrian when they reach a turning point
		if(TurnSpot.gameObject.name == "TurnRight")
		{
			Character.transform.Rotate(0,90,0);
		}
		if(TurnSpot.gameObject.name == "TurnLeft")
		{
			Character.transform.Rotate(0,-90,0);
		}
	}
	/// <summary>
	/// Car, AI car or Building-layer hits mark the pedestrian as hit; unfreezing rotation lets
	/// physics topple it, and a MovingForce of zero halts the Translate in Update.
	/// </summary>
	void OnCollisionEnter (Collision other)
	{
		// hit pedestrian
		if (other.gameObject.tag == "PlayerCar" || other.gameObject.tag == "AICars" || other.gameObject.layer == LayerMask.NameToLayer("Building")) 
		{
			//stop moving
			Character.rigidbody.freezeRotation = false;
			Character.GetComponent<Animation>().enabled = false;
			Character.GetComponent<CharacterWalkAnimation>().MovingForce = 0f;
			Character.GetComponent<CharacterWalkAnimation>().AnimationSpeed = 0f;

			PedestrianHit = true;
		}

		// Bullet hits do not set PedestrianHit, so the 30-second revive never starts for them.
		if (other.gameObject.tag == "Bullet") 
		{
			//stop moving
			Character.rigidbody.freezeRotation = false;
			Character.GetComponent<Animation>().enabled = false;
			Character.GetComponent<CharacterWalkAnimation>().MovingForce = 0f;
			Character.GetComponent<CharacterWalkAnimation>().AnimationSpeed = 0f;

			//add force of explosion to character model
			Character.rigidbody.AddExplosionForce(1000f, other.gameObject.transform.position, 10f);
			// Pushing at a point 10 units above the body tips it forward.
			Character.rigidbody.AddForceAtPosition(Vector3.forward * 5, new Vector3(Character.transform.position.x, 
                                                                          (Character.transform.position.y + 10f), 
                                                                          Character.transform.position.z));
		}
	}
}
