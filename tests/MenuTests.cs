/*
 * Drives the settings bar that the menu script draws in the Fireworks scene. The cog slides it
 * open and the Menu key toggles it. Its tabs open panels that write the static menu, rocket and
 * clickBoom2 settings the next launch uses. The ads script shows an ad every thirty seconds of
 * play.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The settings bar of the Fireworks scene; closed, its cog is at (30, 74) and its tabs show once it is open.</summary>
public class MenuTests : SceneTest {
	/// <summary>
	/// These are screen taps on the open bar's cog and tabs, with y counted from the top of the 800
	/// by 1280 screen.
	/// </summary>
	const string Cog = "tap 60 110", ColorTab = "tap 320 110", RocketTab = "tap 120 110", LocationTab = "tap 520 110";

	public MenuTests () : base("Fireworks") {}

	static string Bar () {
		return Player.controls[0];
	}

	[Fact]
	public void CogSlidesTheBarOpenAndTheMenuKeyTogglesItWhileOpenTapsLaunchNothing () {
		Run(Cog, "wait 0.5");
		Assert.StartsWith("Box (x:-280.00, y:64.00", Bar());
		Run("wait 0.5");
		// The bar's x runs from -680 when closed, through -280 at half a second, to -80 when open:
		// a 600 pixel slide.
		Assert.StartsWith("Box (x:-80.00, y:64.00", Bar());
		Printed();
		Run("tap 400 600", "wait 0.1");
		Assert.Null(GameObject.Find("Rocket(Clone)"));
		Assert.DoesNotContain(Printed(), line => line.Contains(" plays "));
		Run("key Menu", "wait 1");
		Assert.StartsWith("Box (x:-680.00, y:64.00", Bar());
		Run("key Menu", "wait 1");
		Assert.StartsWith("Box (x:-80.00, y:64.00", Bar());
	}

	[Fact]
	public void ClosingTheBarClosesItsPanels () {
		Run(Cog, "wait 1", ColorTab, "wait 0.02");
		Assert.True(Shown("Button", "Strontium"));
		Run("key Menu", "wait 0.02");
		Assert.False(Shown("Button", "Strontium"));
		Run(Cog, "wait 1");
		Assert.False(Shown("Button", "Strontium"));
	}

	[Fact]
	public void ChemicalPanelSetsItsValuesEscapeGoesBackAndTheNextLaunchBurstsWithThem () {
		Run(Cog, "wait 1", ColorTab, "tap 250 450", "tap 400 600", "tap 400 730", "tap 400 860", "tap 400 990");
		Assert.Equal(100, menu.stPayload);
		Assert.Equal(5.05f, menu.stSpeed, 3);
		Assert.Equal(0.575f, menu.stSize, 3);
		Assert.Equal(7, menu.stLifetime);
		Run("key Escape", "wait 0.02");
		// Escape with a chemical panel open goes back to the chemical list instead of quitting,
		// unlike EscapeWithTheBarClosedQuits.
		Assert.True(Shown("Button", "Strontium"));
		Assert.False(Application.quitRequested);
		Run("key Menu", "wait 1");
		Printed();
		Run("tap 600 300", "wait 1");
		Assert.Contains(FormattableString.Invariant($"strontium emits 100 (speed {menu.stSpeed}, size {menu.stSize}, lifetime 7)"), Printed());
	}

	[Fact]
	public void ResetZeroesEveryValueOfEveryChemical () {
		menu.stPayload = menu.kPayload = 50;
		menu.naSpeed = menu.coSize = 2;
		menu.mgLifetime = 3;
		Run(Cog, "wait 1", ColorTab, "tap 400 1165");
		// Reset clears every chemical's values, including the potassium, sodium, copper and
		// magnesium ones set above.
		Assert.Equal(new[] { 0f, 0, 0, 0, 0 }, new[] { menu.stPayload, menu.kPayload, menu.naSpeed, menu.coSize, menu.mgLifetime });
	}

	[Fact]
	public void RocketPanelSetsTheTrailsAndTheNozzleOfTheNextLaunch () {
		rocket.brilliantOn = true;
		Run(Cog, "wait 1", RocketTab, "tap 400 500", "tap 200 950");
		Assert.True(rocket.smokeOn && !rocket.brilliantOn);
		// The nozzle sounds are exclusive: choosing n turns v and i off.
		Assert.True(clickBoom2.nSound_on && !clickBoom2.vSound_on && !clickBoom2.iSound_on);
		Run("key Menu", "wait 1");
		Printed();
		Run("tap 400 300", "wait 0.1");
		var printed = Printed();
		Assert.Equal(new[] { "Main Camera plays n_sound" }, printed.Where(line => line.Contains(" plays ")));
		// Brilliant was on and turns off, so it prints once. Smoke is switched on, but its emitter
		// already emits, so nothing prints for it.
		Assert.Equal(new[] { "BrilliantTrail emit False" }, printed.Where(line => line.Contains(" emit ")));
	}

	[Fact]
	public void ChosenCityAloneIsSelectedAndItsBackdropShowsOnlyWithNoPanelOpen () {
		var settings = Script<menu>("Main Camera");
		Run(Cog, "wait 1", LocationTab, "tap 200 400", "tap 400 900", "wait 0.02");
		Assert.True(settings.LocSeoul);
		Assert.False(settings.LocDC || settings.LocSydney || settings.LocParis || settings.LocLondon || settings.LocHawaii);
		Assert.False(Shown("Label", "Seoul"));
		Run("key Menu", "wait 0.02");
		// The backdrop spans the full 800 pixel width from y 512, and it shows once no panel
		// covers it.
		Assert.Contains("Label (x:0.00, y:512.00, width:800.00, height:800.00) Seoul", Player.controls);
	}

	[Fact]
	public void EscapeWithTheBarClosedQuits () {
		Run("key Escape");
		Assert.True(Application.quitRequested);
		Assert.Contains("Application.Quit", Printed());
	}

	[Fact]
	public void AnAdShowsAfterEachThirtySecondsOfPlay () {
		Run("wait 29.8");
		Assert.DoesNotContain(Printed(), line => line.StartsWith("Ad "));
		Run("wait 0.4", "wait 29.6");
		// By 59.8 seconds of play exactly one ad has shown, the one at thirty seconds.
		Assert.Equal(new[] { "Ad shown (publisher key YOUR_ADBUDDIZ_PUBLISHER_KEY)" }, Printed().Where(line => line.StartsWith("Ad ")));
		Run("wait 0.4");
		Assert.Single(Printed(), line => line.StartsWith("Ad shown"));
	}
}
