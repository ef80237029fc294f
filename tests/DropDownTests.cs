/*
 * Drives the DropDown scene with taps and waits, then checks where each sliding panel stands and
 * which lines its buttons print. A panel's position is read from the rectangle text of the box
 * drawn for it.
 */
using UnityEngine;
using Xunit;

/// <summary>The four panels of the DropDown scene; each is a group whose box shows where it is.</summary>
public class DropDownTests : SceneTest {
	public DropDownTests () : base("DropDown") {}

	/// <summary>
	/// Panels are counted among Box controls only, in drawing order: 0 is the bottom menu panel, 1
	/// the top, and 2 and 3 the sides.
	/// </summary>
	static string Panel (int box) {
		return Player.controls.FindAll(control => control.StartsWith("Box "))[box];
	}

	[Fact]
	public void MenuTabSlidesTheBottomPanelUpWithQuitAndCreditsAndBack () {
		Assert.StartsWith("Box (x:240.00, y:1140.00", Panel(0));
		Run("tap 400 1170", "wait 0.5");
		Assert.StartsWith("Box (x:240.00, y:940.00", Panel(0));
		Run("wait 0.5");
		// The bottom panel rises from y 1140 to 940 in the first half second and settles at 828
		// after one second.
		Assert.StartsWith("Box (x:240.00, y:828.00", Panel(0));
		Run("tap 400 1130", "tap 400 990");
		Assert.Equal(new[] { "Application.LoadLevel Credits", "Application.Quit" }, Printed());
		Assert.True(Application.quitRequested);
		Run("tap 400 860", "wait 1");
		Assert.StartsWith("Box (x:240.00, y:1140.00", Panel(0));
	}

	[Fact]
	public void LocationTabSlidesTheTopPanelDownWithItsThreeButtons () {
		Assert.StartsWith("Box (x:160.00, y:-1140.00", Panel(1));
		Run("tap 400 50", "wait 1.2");
		Assert.StartsWith("Box (x:160.00, y:-676.00", Panel(1));
		Run("tap 400 380", "tap 400 250", "tap 400 100");
		Assert.Equal(new[] { "Location 1", "Location2", "Location3" }, Printed());
		Run("tap 400 500", "wait 1.2");
		Assert.StartsWith("Box (x:160.00, y:-1140.00", Panel(1));
	}

	[Fact]
	public void ColorAndShapeTabsSlideTheSidePanelsInAndBack () {
		Run("tap 40 600", "tap 750 600", "wait 1.5");
		Assert.StartsWith("Box (x:-156.00, y:256.00", Panel(2));
		Assert.StartsWith("Box (x:156.00, y:256.00", Panel(3));
		Run("tap 590 600", "tap 200 600", "wait 1.5");
		Assert.StartsWith("Box (x:-708.00, y:256.00", Panel(2));
		Assert.StartsWith("Box (x:708.00, y:256.00", Panel(3));
	}
}
