/*
 * Fills six molds with btn1 taps and drags each one away, then checks their final scales, the
 * fully opaque layer and that next opens scene 7.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene6Tests : Play
{
	[Fact]
	public void SixMoldsFilledAndFrozenLeadToScene7()
	{
		Host.Start(6);
		Run("wait 1", "tap btn1");
		Assert.DoesNotContain("sprite button-on ", Show("btn1"));
		Run("wait 4.5", "tap btn1");
		for (int mold = 2; mold <= 6; mold++) Run("wait 5.5", "tap btn1");
		Run("wait 5", "tap btn2", "wait 1.5");
		for (int n = 1; n <= 6; n++) Run($"drag mold{n} 5 1", "wait 3");
		Run("wait 10");
		// Expected scales pair up by mold: molds 1 and 2 at 0.5, 3 and 4 at 0.7, 5 and 6 at 0.6.
		string[] scales = { "0.5", "0.5", "0.7", "0.7", "0.6", "0.6" };
		for (int n = 1; n <= 6; n++) Assert.Contains($"scale {scales[n - 1]} {scales[n - 1]} ", Show("mold" + n));
		Assert.True(GameObject.Find("layer1").GetComponent<tk2dSprite>().color.a >= 1);
		Assert.Contains("next scene", Printed);
		Run("tap next");
		Assert.Equal("scene 7", Printed.Last());
	}
}
