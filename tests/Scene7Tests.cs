/*
 * Packs five items into the wood box, then into the box in reverse order, checking parents and the
 * closed-box sprite before next opens scene 8.
 */
using System.Linq;
using Xunit;

public class Scene7Tests : Play
{
	[Fact]
	public void FiveItemsPackedTwiceCloseTheBoxAndLeadToScene8()
	{
		Host.Start(7);
		Run("wait 2.5", "drag item1 5 5");
		// After the drop at 5 5, item1 must sit at world -8 -1.53, not where it was dropped.
		Assert.StartsWith("item1: world -8 -1.53 ", Show("item1"));
		for (int n = 1; n <= 5; n++) Run($"drag item{n} -3 -1.5", "wait 2");
		for (int n = 1; n <= 5; n++) Assert.Contains("parent woodbox", Show("item" + n));
		Run("wait 4");
		for (int n = 5; n >= 1; n--) Run($"drag item{n} 7 -1.5", "wait 1");
		Run("wait 3");
		for (int n = 1; n <= 5; n++) Assert.Contains("parent box scale 0.4 0.4 ", Show("item" + n));
		Assert.Contains("sprite CLOSE-BOX ", Show("box"));
		Run("tap next");
		Assert.Equal("scene 8", Printed.Last());
	}
}
