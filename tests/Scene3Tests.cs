using System.Linq;
using Xunit;

public class Scene3Tests : Play
{
	static void Scrape(int strokes)
	{
		for (int i = 0; i < strokes; i++) Run("drag tool1 -3.5 -1.8", "drag tool1 -8 -1.8");
	}

	[Fact]
	public void ThreeWoodPiecesThenThreePapersLeadToScene4()
	{
		Host.Start(3);
		Run("wait 2");
		for (int n = 1; n <= 3; n++)
		{
			Run($"drag wood{n} -6 -2", "drag tool1 -8 -2", "tap btn", "wait 1");
			Scrape(4);
			Run("drag tool1 -3.5 -1.8");
			Assert.Contains("alpha 0 ", Show("wood" + n));
			Run("wait 2", "drag tool2 -5.5 -1.5", "wait 6");
			for (int hole = 1; hole <= 6; hole++) Run("drag tool3 -6 -2", "wait 2");
			Assert.Contains("alpha 1 ", Show("circle6"));
			Run("drag tool4 -5 -2", "wait 6", "drag cuttingboard 3 -1.5", "wait 4");
			Assert.Contains("alpha 0 ", Show("circle6"));
		}
		for (int n = 1; n <= 3; n++) Run($"drag paper{n} -6 -2", "wait 0.5", "drag tool2 -5.5 -1.5", "wait 7", "drag paperboard 3 -1.5", "wait 4.5");
		Assert.Contains("Final", Printed);
		Run("tap next");
		Assert.Equal("scene 4", Printed.Last());
	}

	[Fact]
	public void ToolsSetDownOutsideAndStrokesOutOfTurnCountForNothing()
	{
		Host.Start(3);
		Run("wait 2", "drag wood1 -6 -2", "drag tool1 -3 0");
		Assert.StartsWith("tool1: world 0 0 ", Show("tool1"));
		Run("drag tool1 -8 -2", "tap btn", "wait 1");
		// Short of col1, then col1 twice without col2 between.
		Run("drag tool1 -5 -1.8", "drag tool1 -8 -1.8", "drag tool1 -3.5 -1.8", "drag tool1 -6 -1.8", "drag tool1 -3.5 -1.8", "drag tool1 -8 -1.8");
		Scrape(3);
		Assert.Contains("sprite wood-thin-4 alpha 1 ", Show("wood1"));
		Run("drag tool1 -3.5 -1.8");
		Assert.Contains("alpha 0 ", Show("wood1"));
	}
}
