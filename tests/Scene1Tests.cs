using System.Linq;
using Xunit;

public class Scene1Tests : Play
{
	static void Intro()
	{
		Host.Start(1);
		Run("wait 11", "tap okbtn", "wait 1.5");
	}

	internal static void Win()
	{
		Intro();
		for (int n = 6; n >= 1; n--) Run($"drag load{n} -1.5 1.5", "wait 1.7");
		Run("wait 7");
	}

	[Fact]
	public void AllSixPartsInTimeWinAndTheTruckDrivesOff()
	{
		Win();
		for (int n = 1; n <= 6; n++) Assert.Contains("local -0.66 -0.13 parent truck", Show("load" + n));
		Assert.Contains("end", Printed);
		Assert.StartsWith("truck: world 7.11 0.96 ", Show("truck"));
		Assert.StartsWith("next: world 3.35 -2.32 ", Show("next"));
		Run("tap next");
		Assert.Equal("scene 2", Printed.Last());
	}

	[Fact]
	public void TimeRunningOutShowsGameOverAndStopsTheParts()
	{
		Intro();
		Run("wait 20");
		Assert.Contains("Times Up!", Printed);
		Assert.Contains("sprite game-over", Show("msgboard"));
		Run("drag load6 -1.5 1.5");
		Assert.Contains("parent none", Show("load6"));
		Run("tap replaybtn");
		Assert.Equal(new[] { "scene 1", "scene 1" }, Printed.Where(line => line.StartsWith("scene")));
	}

	[Fact]
	public void AnEarlyOkAndAPartLetGoOutsideTheTruckCountForNothing()
	{
		Host.Start(1);
		Run("wait 9", "tap okbtn", "wait 3");
		Assert.StartsWith("msgboard: world 0 0 ", Show("msgboard"));
		Run("tap okbtn", "wait 1.5", "drag load6 3 -2");
		Assert.StartsWith("load6: world -3.79 0.29 local -3.79 0.29 parent none", Show("load6"));
		Run("drag load5 -1.5 1.5", "drag load6 -1.5 1.5");
		Assert.Contains("parent none", Show("load5"));
		Assert.Contains("parent truck", Show("load6"));
	}
}
