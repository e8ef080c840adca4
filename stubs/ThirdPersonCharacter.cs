// A replacement for the sample assets' third-person character: it walks its transform along the
// move it is given, and does no animation, physics or turning.
using UnityEngine;

namespace UnitySampleAssets.Characters.ThirdPerson {

	public class ThirdPersonCharacter : MonoBehaviour {

		// walks along move, cut to length 1 where longer, per second
		public void Move(Vector3 move, bool crouch, bool jump, Vector3 lookPos)
		{
			if (move.magnitude > 1f)
				move = move.normalized;
			transform.position = transform.position + move * Time.deltaTime;
		}
	}
}
