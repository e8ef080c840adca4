using System.IO;
using Xunit;

// The statics outlive a scene, as in the game: one class, and each test leaves them as it found them.
public class Tests {
	static string[] Lines(string commands)
	{
		StringWriter output = new StringWriter();
		Play.Run(new StringReader(commands), output);
		return output.ToString().Split('\n');
	}

	[Fact]
	public void PlayerWalksTowardTheCubeWhileNIsHeld()
	{
		string[] lines = Lines("cube 3 0 4\nwait 1\nhold\nwait 1\ncube 3.6 0 0.8\nwait 1\nrelease\nwait 1");
		Assert.StartsWith("player (0.0, 0.0, 0.0)", lines[1]);
		// (0.6, 0, 0.8) is one unit along the direction to the cube at (3, 0, 4), which lies 5
		// away; the first wait, with N not held, leaves the player at the origin.
		Assert.StartsWith("player (0.6, 0.0, 0.8)", lines[3]);
		// The moved cube lies straight along +x from the player, so the next second adds 1 to x,
		// and after release the last wait leaves it there.
		Assert.StartsWith("player (1.6, 0.0, 0.8)", lines[7]);
	}

	[Fact]
	public void PedestrianWalksForwardAndTurnsAtTurnSpots()
	{
		string[] lines = Lines("wait 1\nenter TurnRight\nwait 1\nenter TurnLeft\nwait 1\nenter Lamp\nwait 1");
		Assert.Contains("pedestrian (0.0, 0.0, 100.0) speed 100", lines[0]);
		Assert.Contains("pedestrian (100.0, 0.0, 100.0)", lines[2]);
		Assert.Contains("pedestrian (100.0, 0.0, 200.0)", lines[4]);
		Assert.Contains("pedestrian (100.0, 0.0, 300.0)", lines[6]);
	}

	[Fact]
	public void CarsAndBuildingsKnockThePedestrianDownFor30Seconds()
	{
		foreach (string tag in new[] { "PlayerCar", "AICars", "Building" })
		{
			// The 29.8 second wait leaves the pedestrian still down, and the following second
			// crosses the 30 second mark.
			string[] lines = Lines("wait 1\nhit " + tag + "\nwait 29.8\nwait 1");
			Assert.Contains("pedestrian (0.0, 0.0, 100.0) speed 0 hit True", lines[2]);
			Assert.Contains("pedestrian (0.0, 0.0, 0.6) speed 0.8 hit False", lines[3]);
		}
		// another pedestrian, knocked down, leaves this one walking
		Lines("hit AICars");
		Assert.Contains("speed 100 hit False", Lines("hit Tree\nwait 31")[1]);
	}

	[Fact]
	public void BulletStopsAndPushesThePedestrianForGood()
	{
		string[] lines = Lines("wait 1\nhit Bullet\nwait 31");
		// The bullet leaves hit False but adds a push of 5 along z.
		Assert.Contains("pedestrian (0.0, 0.0, 100.0) speed 0 hit False push (0.0, 0.0, 5.0)", lines[1]);
		Assert.Contains("pedestrian (0.0, 0.0, 100.0) speed 0", lines[2]);
	}

	[Fact]
	public void CoinLabelShowsTheAwardForAboutASecond()
	{
		string[] lines = Lines("wait 0.1\nstunt 1500 1000 500\nwait 0.1\nwait 1\nstunt 1000\nwait 0.9\nwait 0.2");
		Assert.EndsWith("coins -", lines[0]);
		Assert.EndsWith("coins +$500", lines[2]);
		Assert.EndsWith("coins +$1000", lines[5]);
		Assert.EndsWith("coins -", lines[6]);
	}
}
