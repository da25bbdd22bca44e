/*
 * Plays the game through Host commands and checks the scene name, the static script11 counters and
 * the positions of spawned clones. GameObject.scene and the script11 fields are static, so each
 * test gets a new Host, which clears the old objects, and the constructor resets the counters.
 * Tests run one at a time so this shared state never mixes. Draws fixes every Random.value result,
 * which makes each spawn choice repeatable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the host, as a user types its commands.
public class GameTests {
	/// <summary>
	/// Field initializers run before the constructor body, so intro is already built when the
	/// statics below are reset.
	/// </summary>
	readonly Host host = new Host();

	public GameTests() {
		script11.level = 0;
		script11.score = 0;
		script11.numberleft = 0;
		script11.ret = false;
		script11.firstturn = script11.firstturn2 = script11.firstturn3 = true;
		Application.targetFrameRate = -1;
		// Tests that set no draws of their own get 0.2 from every Random.value call.
		UnityEngine.Random.generator = new Draws(0.2);
	}

	// Random.value gives these draws in turn, then the last one again.
	class Draws : System.Random {
		readonly Queue<double> values;

		public Draws(params double[] values) {
			this.values = new Queue<double>(values);
		}

		/// <summary>
		/// The last value is peeked, not dequeued, so Draws(0.9) returns 0.9 on every call; Draws
		/// with no values would throw on the first draw.
		/// </summary>
		public override double NextDouble() => values.Count > 1 ? values.Dequeue() : values.Peek();
	}

	static string[] Positions(string name) {
		// Live objects are kept in creation order, so index 0 is the oldest clone of that name.
		return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>()
			.Where(g => g.name == name).Select(g => g.transform.position.ToString()).ToArray();
	}

	void Play(params string[] commands) {
		foreach (string command in commands)
			host.Run(command);
	}

	[Theory]
	[InlineData("press s", "scene2")]
	[InlineData("press c", "infocredits")]
	[InlineData("press escape", "intro")]
	public void StartMenuKeysPickTheScene(string command, string scene) {
		Play(command);
		Assert.Equal(scene, host.scene);
	}

	[Fact]
	public void CreditsGoBackToIntro() {
		Play("press c", "press return");
		Assert.Equal("intro", host.scene);
	}

	[Fact]
	public void ATileSpawnsTheCityRoadAheadOnce() {
		// The second touch of the same tile is expected to add nothing; the tile's tag is expected
		// to change to calpestato.
		Play("press s", "touch tile", "touch tile");
		Assert.Equal(new[] { "(0.0, 0.0, 23.4)" }, Positions("Strada0(Clone)"));
		Assert.Equal(new[] { "(-7.0, 6.0, 46.8)" }, Positions("palazzoapunta(Clone)"));
		Assert.Equal(new[] { "(12.0, 6.0, 46.8)" }, Positions("PalazzoPianic4d(Clone)"));
		Assert.Equal(new[] { "(14.0, -3.0, 46.8)" }, Positions("Palazzi(Clone)"));
		Assert.Equal(new[] { "(1.0, 0.5, 31.2)" }, Positions("coins(Clone)"));
		Assert.Equal("calpestato", GameObject.Find("tile").tag);
		Assert.Empty(Positions("Toys(Clone)"));
	}

	[Theory]
	[InlineData(0.1, "Toys", "(0.0, 1.0, 31.2)")]
	[InlineData(0.3, "Strega", "(2.0, 1.0, 31.2)")]
	[InlineData(0.5, "LSD", "(4.0, 1.0, 31.2)")]
	[InlineData(0.9, "Cuore spezzato", "(8.0, 1.0, 31.2)")]
	[InlineData(0.7, null, null)]
	public void AHighDrawSpawnsOnePickupAndSwapsTheBuildings(double pick, string pickup, string position) {
		// The first draw is 0.8. Per the InlineData, a second draw of 0.1, 0.3, 0.5 or 0.9 expects
		// Toys, Strega, LSD or Cuore spezzato, and 0.7 expects none of them.
		UnityEngine.Random.generator = new Draws(0.8, pick);
		Play("press s", "touch tile");
		foreach (string name in new[] { "Toys", "Strega", "LSD", "Cuore spezzato" })
			Assert.Equal(name == pickup ? new[] { position } : new string[0], Positions(name + "(Clone)"));
		Assert.Equal(new[] { "(21.0, 6.0, 46.8)" }, Positions("palazzoapunta(Clone)"));
		Assert.Equal(new[] { "(-16.0, 6.0, 46.8)" }, Positions("PalazzoPianic4d(Clone)"));
	}

	[Fact]
	public void TheLaneShiftLastsFarTiles() {
		// Set before play, so the first tile already spawns shifted.
		script11.ret = true;
		Play("press s", "touch tile", "touch Strada0(Clone)", "touch Strada0(Clone)", "touch Strada0(Clone)");
		// Each of three roads steps 1.7 further left and 23.4 further ahead; the fourth keeps x at
		// -5.1, and ret is expected to be cleared.
		Assert.Equal(new[] { "(-1.7, 0.0, 23.4)", "(-3.4, 0.0, 46.8)", "(-5.1, 0.0, 70.2)", "(-5.1, 0.0, 93.6)" }, Positions("Strada0(Clone)"));
		Assert.False(script11.ret);
	}

	[Fact]
	public void TheMacabreRoadHasMirroredTombsAndSomeZombieArms() {
		UnityEngine.Random.generator = new Draws(0.9, 0.5);
		// Touching Strega first switches the theme, so the tile then spawns the macabre road.
		Play("press s", "touch Strega", "touch tile", "touch Strada Macabra(Clone)");
		Assert.Equal("(1.7, 0.0, 23.4)", Positions("Strada Macabra(Clone)")[0]);
		// Only the first two tombs are checked, mirrored at x 14 and -14.
		Assert.Equal(new[] { "(14.0, 2.8, 46.8)", "(-14.0, 2.8, 46.8)" }, Positions("lapide3(Clone)").Take(2));
		Assert.Equal(new[] { "(0.0, -6.0, 46.8)" }, Positions("bracciozombie(Clone)"));
		Assert.Equal("(6.0, 2.5, 31.2)", Positions("tentacolo(Clone)")[0]);
		Assert.Equal("(4.0, 0.5, 31.2)", Positions("coins(Clone)")[0]);
	}

	[Theory]
	[InlineData("LSD", "Stradapsichedelica", "(0.0, 0.0, 23.4)", "Fungo1")]
	[InlineData("Toys", "Strada Toon", "(1.7, 0.0, 23.4)", "Dadi")]
	public void ThePsychedelicAndToonRoads(string pickup, string road, string roadPosition, string prop) {
		UnityEngine.Random.generator = new Draws(0.9);
		Play("press s", "touch " + pickup, "touch tile");
		Assert.Equal(new[] { roadPosition }, Positions(road + "(Clone)"));
		Assert.Equal(new[] { "(6.0, 0.0, 31.2)" }, Positions(prop + "(Clone)"));
	}

	[Fact]
	public void ACoinScoresOnce() {
		// The first touch is expected to remove the coin, so the second finds no clone, prints
		// "nothing to touch" and scores nothing.
		Play("press s", "touch tile", "touch coins(Clone)", "touch coins(Clone)");
		Assert.Equal(1, script11.score);
		Assert.Empty(Positions("coins(Clone)"));
	}

	[Theory]
	[InlineData("Toys", 3, "Sky Toon", "sound2", false)]
	[InlineData("Strega", 1, "Sky Macabro", "sound1", false)]
	[InlineData("LSD", 2, "Sky Psichedelic", "sound3", true)]
	public void APickupSwitchesTheTheme(string pickup, int level, string sky, string music, bool boxes) {
		Play("press s", "touch " + pickup);
		Assert.Equal(level, script11.level);
		Assert.Equal(sky, ((Skybox)GameObject.Find("Main Camera").GetComponent(typeof(Skybox))).material.name);
		foreach (string sound in new[] { "sound", "sound1", "sound2", "sound3" })
			Assert.Equal(sound == music, GameObject.Find(sound).audio.enabled);
		Assert.Equal(boxes, GameObject.Find("Box001").renderer.enabled);
		Assert.Equal(boxes, GameObject.Find("Box002").renderer.enabled);
		Assert.Equal(60, Application.targetFrameRate);
	}

	[Fact]
	public void APickupIgnoresAnythingButThePlayer() {
		// No object is named "chaser Toys", so Touch splits at the space: chaser moves onto Toys
		// and Toys gets the collision.
		Play("press s", "touch chaser Toys");
		Assert.Equal(0, script11.level);
		Assert.Null(((Skybox)GameObject.Find("Main Camera").GetComponent(typeof(Skybox))).material);
		Assert.True(GameObject.Find("sound").audio.enabled);
	}

	[Fact]
	public void TheEnemyEndsTheGame() {
		// Console output is captured to look for the ENEMY message; the finally restores it so
		// later tests still print if the play throws.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			Play("press s", "touch tentacolo");
		} finally {
			Console.SetOut(console);
		}
		Assert.Equal("gameover", host.scene);
		Assert.Contains("ENEMY", output.ToString());
	}

	[Fact]
	public void ThePlayerItselfEndsTheGameOnAnEnemyOnly() {
		Play("press s");
		// Built after the scene's Start pass and with no scripts; only its enemy tag matters.
		new GameObject("spike") { tag = "enemy" };
		// A touch of a plain tile is expected to keep the game running.
		Play("touch tile");
		Assert.Equal("scene2", host.scene);
		Play("touch spike");
		Assert.Equal("gameover", host.scene);
	}

	[Fact]
	public void TheChaserTurnsTowardThePlayerAndMoves() {
		Play("press s");
		Vector3 start = GameObject.Find("chaser").transform.position, prey = GameObject.Find("prey").transform.position;
		// At 1/60 s a frame this is one simulated second.
		Play("frames 60");
		Vector3 now = GameObject.Find("chaser").transform.position;
		// The chaser starts at (5, 0, -20), so a smaller x shows it turned toward the prey, not
		// just forward.
		Assert.InRange(Distance(start, prey) - Distance(now, prey), 2.8f, 3f);
		Assert.True(now.x < start.x);
	}

	static float Distance(Vector3 a, Vector3 b) {
		Vector3 d = a - b;
		return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	[Fact]
	public void TheCameraKeepsTenBehindThePlayer() {
		// The player stands on the road clone at z 23.4, and the camera is expected at z 13.4.
		Play("press s", "touch tile", "touch Strada0(Clone)", "frames 1");
		Assert.Equal("(0.0, 0.0, 13.4)", GameObject.Find("Main Camera").transform.position.ToString());
	}

	[Fact]
	public void TheDestroyerFollowsAndDestroysWhatTouchesIt() {
		Play("press s", "touch tile", "touch Strada0(Clone)", "frames 1");
		Assert.Equal("(0.0, 0.0, 13.4)", GameObject.Find("destroyer").transform.position.ToString());
		// Newest picks the second road clone, the one just spawned, so the older clone is the one
		// left.
		Play("touch destroyer Strada0(Clone)");
		Assert.Single(Positions("Strada0(Clone)"));
	}
}
