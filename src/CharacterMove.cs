/*
 * While N is held, each frame drives the sibling third-person character toward the Cube's
 * position, scaling the offset by 100 and facing the Cube.
 */
using UnityEngine;

public class CharacterMove : MonoBehaviour {

	public GameObject Cube;
	public UnitySampleAssets.Characters.ThirdPerson.ThirdPersonCharacter Character { get; private set; }
	void Start()
	{
		Character = GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonCharacter>();
	}

	// Update is called once per frame
	void Update ()
    {
		Vector3 look = Cube.transform.position;
		if (Input.GetKey (KeyCode.N)) 
		{
			//move the character
			Character.Move((look - transform.position) *100f, false, false, look);
	
		}
	}
}
