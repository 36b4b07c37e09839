using System.Linq;
using Xunit;

public class Scene8Tests : Play
{
	[Fact]
	public void TheEndScreenShowsChartboostRatesReplaysAndGoesHome()
	{
		Host.Start(8);
		Run("wait 3");
		Assert.Contains("ad: Chartboost interstitial", Printed);
		Run("tap rate");
		Assert.StartsWith("open market://details?id=", Printed.Last());
		Run("tap replay");
		Assert.Equal("scene 1", Printed.Last());
		Host.Start(8);
		Run("tap home");
		Assert.Equal("scene 0", Printed.Last());
	}

	[Fact]
	public void AWinShowsTheInterstitialThatScene2LoadedOnce()
	{
		// The ads live as long as the program, so scene 2's load carries over to scene 1.
		Host.Start(2);
		Run("wait 1");
		Scene1Tests.Win();
		Assert.Single(Printed, "ad: AdMob interstitial");
		Run("tap next");
		Assert.Equal("scene 2", Printed.Last());
		Scene1Tests.Win();
		Assert.Single(Printed, "ad: AdMob interstitial");
	}
}
