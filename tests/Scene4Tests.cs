/*
 * Plays scene 4 through three scripted rounds of drags, taps and waits, checking the board, glue
 * and buttons each round, then that next opens scene 5.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene4Tests : Play
{
	[Fact]
	public void ThreeRoundsOfGluePaperAndPressLeadToScene5()
	{
		Host.Start(4);
		Run("wait 1.5");
		for (int round = 1; round <= 3; round++)
		{
			Run("drag cuttingboard -2 -2", "wait 3.5");
			for (int drop = 1; drop <= 6; drop++) Run("drag gluebottle 0 -1.5", "wait 2.5");
			Run("wait 4", "drag paperboard 0 -1.5", "wait 3.5");
			// The paperboard must end up as the cutting board's thirteenth child (index 12).
			Assert.Same(GameObject.Find("paperboard").transform, GameObject.Find("cuttingboard").transform.GetChild(12));
			Run("tap btn2");
			// Tapping btn2 before btn1 must leave it switched off.
			Assert.DoesNotContain("sprite button-on ", Show("btn2"));
			Run("tap btn1", "tap btn2", "wait 5", "drag cuttingboard 6 -1.5", "wait 5.5");
			Assert.Contains("scale 0 0 ", Show("glue6"));
			Assert.Contains("sprite off ", Show("btn1"));
			Assert.Contains("sprite button-off ", Show("btn2"));
		}
		Assert.Contains("scene end", Printed);
		// next resets the round count, so scene 5 starts at its first round.
		Run("tap next", "wait 1.5");
		Assert.Equal("scene 5", Printed.Last());
	}
}
