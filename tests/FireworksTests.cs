/*
 * Checks the Fireworks scene. A tap launches a cloned rocket from the pad and moves all eight
 * burst points to the tapped spot. A rocket reaching them makes each chemical emit with the static
 * menu values, play its pop and later vanish.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FireworksTests : SceneTest {
	static readonly string[] Points = { "Magnesium", "Strontium", "Calcium", "Cesium", "Sodium", "Barium", "Potassium", "Copper" };

	public FireworksTests () : base("Fireworks") {
		// The trail flags are static and outlive a test, so every test starts here with both off.
		rocket.smokeOn = false;
		rocket.brilliantOn = false;
	}

	[Fact]
	public void TapOnTheSkyLaunchesARocketAndPlacesTheBurstPoints () {
		Run("tap 600 300");
		Assert.Contains("Main Camera plays i_sound", Printed());
		Assert.Equal("(0.0, -5.0, 0.0)", Position("Rocket(Clone)"));
		Assert.Equal("(1.9, 8.2, 0.3)", GameObject.Find("Rocket(Clone)").rigidbody.velocity.ToString());
		foreach (var point in Points)
			Assert.Equal("(1.9, 3.2, 0.0)", Position(point + "(Clone)"));
	}

	[Fact]
	public void RocketSetsOffEachChemicalWithItsMenuValuesAndTheBurstPointsGoAfterTheirLifetime () {
		var prefixes = new[] { "mg", "st", "ca", "ce", "na", "ba", "k", "co" };
		for (int i = 0; i < prefixes.Length; i++) {
			typeof(menu).GetField(prefixes[i] + "Payload").SetValue(null, 10 + i);
			typeof(menu).GetField(prefixes[i] + "Speed").SetValue(null, 1f + i);
			typeof(menu).GetField(prefixes[i] + "Size").SetValue(null, 0.5f);
			typeof(menu).GetField(prefixes[i] + "Lifetime").SetValue(null, 1);
		}
		Run("tap 600 300", "wait 0.7");
		// The rocket has not reached the points 0.7 seconds after launch, but it has by 1.0.
		Assert.DoesNotContain(Printed(), line => line.Contains(" emits "));
		Run("wait 0.3");
		var printed = Printed();
		var systems = new[] { "magnesium", "strontium", "calcim", "cesium", "sodium", "barium", "potassium", "copper" };
		for (int i = 0; i < systems.Length; i++)
			Assert.Contains(systems[i] + " emits " + (10 + i) + " (speed " + (1 + i) + ", size 0.5, lifetime 1)", printed);
		Assert.Equal(8, printed.Count(line => line.EndsWith(" plays pop")));
		Assert.Null(GameObject.Find("Rocket(Clone)"));
		Assert.All(Points, point => Assert.NotNull(GameObject.Find(point + "(Clone)")));
		Run("wait 1");
		Assert.All(Points, point => Assert.Null(GameObject.Find(point + "(Clone)")));
	}

	[Fact]
	public void AnObjectNotTaggedRocketSetsNothingOff () {
		Run("tap 600 300");
		var stone = new GameObject("Stone");
		// The stone keeps the default Untagged tag and is placed right on the magnesium point.
		stone.transform.position = GameObject.Find("Magnesium(Clone)").transform.position;
		stone.AddComponent<Rigidbody>();
		stone.AddComponent<SphereCollider>();
		Run("wait 0.1");
		Assert.DoesNotContain(Printed(), line => line.Contains(" emits ") || line.EndsWith(" plays pop"));
		Assert.All(Points, point => Assert.True(Script<Collider>(point + "(Clone)").enabled));
	}

	[Fact]
	public void TrailsFollowTheFlagsInFlightAndARocketThatHitsNothingIsGoneAfterItsTick () {
		rocket.smokeOn = true;
		Run("tap 600 300", "wait 0.2");
		var printed = Printed();
		Assert.Contains("BrilliantTrail emit False", printed);
		// The smoke emitter starts out emitting and prints only on a change, so leaving it on
		// prints nothing.
		Assert.DoesNotContain("SmokeTrail emit False", printed);
		rocket.brilliantOn = true;
		Run("wait 0.1");
		Assert.Contains("BrilliantTrail emit True", Printed());

		Run("wait 1");
		// This fresh clone is far from the burst points and hits nothing, so only its tick of 3
		// removes it, between 2.9 and 3.1 seconds later.
		Object.Instantiate(Script<clickBoom2>("Main Camera").smoke, new Vector3(5, -5, 0), Quaternion.identity);
		Run("wait 2.9");
		Assert.NotNull(GameObject.Find("Rocket(Clone)"));
		Run("wait 0.2");
		Assert.Null(GameObject.Find("Rocket(Clone)"));
	}
}
