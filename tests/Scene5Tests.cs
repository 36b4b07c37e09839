/*
 * Plays scene 5 through three rounds of spray and roller steps, checking the paperboard sprite at
 * each stage, then the ad and scene 6.
 */
using System.Linq;
using Xunit;

public class Scene5Tests : Play
{
	[Fact]
	public void ThreeRoundsOfSprayAndRollerLeadToScene6()
	{
		Host.Start(5);
		Run("wait 1.5");
		for (int round = 1; round <= 3; round++)
		{
			Run("drag paperboard 0 -1.5", "wait 4", "tap roller", "wait 1.5");
			// Rolling before the bottle is dragged must not change the sprite.
			Assert.DoesNotContain("sprite ludo ", Show("paperboard"));
			Run("drag bottle 0 -1.5", "wait 3.5", "tap roller", "wait 3");
			Assert.Contains("sprite ludo ", Show("paperboard"));
			Run("tap roller", "wait 3", "drag paperboard 6 -1.5", "wait 5");
			Assert.Contains("sprite ludo-board ", Show("paperboard"));
		}
		Assert.Contains("scene end", Printed);
		Assert.Contains("ad: Unity Ads video", Printed);
		Run("tap next");
		Assert.Equal("scene 6", Printed.Last());
	}
}
