/*
 * Runs the Prototype scene, where each tap places a cloned Boom at the tapped world point. A
 * rocket reaching the Boom sets off its strontium system and its Sparks' magnesium, each with its
 * own values. A rocket passing the boom zone moves the Zone object onto it, until the ten-second
 * time-out turns the zone's collider off.
 */
using System;
using UnityEngine;
using Xunit;

public class PrototypeTests : SceneTest {
	public PrototypeTests () : base("Prototype") {}

	[Fact]
	public void TapPlacesABoomUnderItAndLogsWhere () {
		Run("tap 400 200");
		var printed = Printed();
		// Tap y 200 is logged as 1080, counted from the bottom. At depth 10.3 from the camera at z
		// -10 this gives z 0.3, and y = (1080/1280 - 0.5) · 2 · 10.3 · tan 30° ≈ 4.1.
		Assert.Contains("(400.0, 1080.0, 0.0)", printed);
		Assert.Contains("(0.0, 4.1, 0.3)", printed);
		Assert.Equal("(0.0, 4.1, 0.3)", Position("Boom(Clone)"));
	}

	[Fact]
	public void RocketSetsOffTheBoomsMagnesiumByMessageAndItsStrontium () {
		Run("tap 600 300", "wait 0.1");
		var burst = Script<kaBoom>("Boom(Clone)");
		var systems = new[] {
			("Strontium", burst.stSpeed, burst.stSize, burst.stLifetime), ("Calcium", burst.caSpeed, burst.caSize, burst.caLifetime),
			("Sodium", burst.naSpeed, burst.naSize, burst.naLifetime), ("Barium", burst.baSpeed, burst.baSize, burst.baLifetime),
			("Copper", burst.coSpeed, burst.coSize, burst.coLifetime), ("Cesium", burst.ceSpeed, burst.ceSize, burst.ceLifetime),
			("Potassium", burst.poSpeed, burst.poSize, burst.poLifetime) };
		foreach (var (name, speed, size, lifetime) in systems) {
			var system = Script<ParticleSystem>(name);
			// Each system's start values equal kaBoom's own fields for its prefix.
			Assert.Equal((speed, size, lifetime), (system.startSpeed, system.startSize, system.startLifetime));
		}
		var spark = burst.Magnesium.GetComponent(typeof(emitter)) as emitter;
		Assert.Equal("Sparks", spark.gameObject.name);
		Run("wait 0.9");
		var printed = Printed();
		Assert.Contains(FormattableString.Invariant($"Magnesium emits {spark.mgPayload} (speed {spark.mgSpeed}, size {spark.mgSize}, lifetime {spark.mgLifetime})"), printed);
		Assert.Contains(FormattableString.Invariant($"Strontium emits {burst.stPayload} (speed {burst.stSpeed}, size {burst.stSize}, lifetime {burst.stLifetime})"), printed);
		Assert.Null(GameObject.Find("Rocket(Clone)"));
		Assert.Null(GameObject.Find("Sparks"));
		Assert.NotNull(GameObject.Find("Boom(Clone)"));
		// Strontium's lifetime is 1 second in this scene, so the Boom clone is gone after that.
		Run("wait " + burst.stLifetime);
		Assert.Null(GameObject.Find("Boom(Clone)"));
	}

	[Fact]
	public void RocketThroughTheBoomZoneMovesTheZoneOntoIt () {
		Run("tap 400 200", "wait 1");
		Assert.Equal("(0.0, 2.0, 0.0)", Position("Zone"));
	}

	[Fact]
	public void AfterTenSecondsTheBoomZoneNoLongerReacts () {
		Run("wait 9.9");
		Assert.True(Script<Collider>("BoomZone").enabled);
		Run("wait 0.2");
		Assert.False(Script<Collider>("BoomZone").enabled);
		Run("tap 400 200", "wait 1");
		Assert.Equal("(0.0, 2.0, 0.0)", Position("BoomZone"));
		// With the collider off, the rocket no longer moves Zone, which stays at the origin.
		Assert.Equal("(0.0, 0.0, 0.0)", Position("Zone"));
	}
}
