// Plays the engine's part: builds a small scene, plays frames and turns commands into messages.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;

public static class Play {

	static void Main()
	{
		Run(Console.In, Console.Out);
	}

	public static void Run(TextReader input, TextWriter output)
	{
		GameObject cube = new GameObject("Cube");
		GameObject player = new GameObject("Player");
		player.AddComponent<ThirdPersonCharacter>();
		player.AddComponent<CharacterMove>().Cube = cube;
		GameObject pedestrian = new GameObject("Pedestrian");
		pedestrian.AddComponent<Rigidbody>().freezeRotation = true;
		CharacterWalkAnimation walk = pedestrian.AddComponent<CharacterWalkAnimation>();
		walk.Character = pedestrian;
		walk.CharacterMoveAnimation = pedestrian.AddComponent<Animation>();
		GameObject label = new GameObject("Label");
		Text coins = label.AddComponent<Text>();
		label.AddComponent<CoinsText>().CoinText = coins;
		GameObject[] scene = { cube, player, pedestrian, label };
		foreach (GameObject o in scene)
			o.SendMessage("Start");

		string line;
		while ((line = input.ReadLine()) != null)
		{
			// RemoveEmptyEntries turns a blank line into an empty array, so words[0] throws and
			// the help line prints. Every input line gives exactly one output line, which the
			// tests index by.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (words[0])
				{
					case "cube":
						cube.transform.position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
						break;
					case "hold":
						Input.held.Add(KeyCode.N);
						break;
					case "release":
						Input.held.Remove(KeyCode.N);
						break;
					case "enter":
						pedestrian.SendMessage("OnTriggerEnter", new GameObject(words[1]).AddComponent<Collider>());
						break;
					case "hit":
						// NameToLayer gives -1 for a name with no layer; Math.Max keeps the layer
						// at 0 or above.
						GameObject other = new GameObject(words[1]) { tag = words[1], layer = Math.Max(0, LayerMask.NameToLayer(words[1])) };
						pedestrian.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
						break;
					case "stunt":
						StuntCoins.StartTextTimer = true;
						// Index 0 is the command word, so > 0 only finds amounts after it; |=
						// never clears a flag already set.
						StuntCoins.Add1500Coins |= Array.IndexOf(words, "1500") > 0;
						StuntCoins.Add1000Coins |= Array.IndexOf(words, "1000") > 0;
						StuntCoins.Add500Coins |= Array.IndexOf(words, "500") > 0;
						break;
					case "wait":
						Time.deltaTime = 0.1f;
						// Frames are 0.1 s, so seconds times ten, rounded, is the frame count:
						// wait 29.8 runs 298 frames.
						for (int frame = (int)Math.Round(float.Parse(words[1]) * 10); frame > 0; frame--)
							foreach (GameObject o in scene)
								o.SendMessage("Update");
						break;
					default:
						throw new FormatException();
				}
				output.WriteLine($"player {player.transform.position} pedestrian {pedestrian.transform.position} speed {walk.MovingForce} hit {walk.PedestrianHit} push {pedestrian.rigidbody.velocity} coins {(coins.enabled ? coins.text : "-")}");
			}
			catch (SystemException)
			{
				output.WriteLine("commands: cube X Y Z, hold, release, enter NAME, hit TAG, stunt 1500 1000 500, wait SECONDS");
			}
		}
	}
}
