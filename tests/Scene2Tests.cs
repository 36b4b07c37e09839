using System.Linq;
using Xunit;

public class Scene2Tests : Play
{
	[Fact]
	public void TheTruckRidesWithTheCameraAndNextLeadsToScene3()
	{
		Host.Start(2);
		Run("wait 13");
		Assert.Contains("world 4.8 0 local 0 0 parent tk2dCamera", Show("truck"));
		Run("tap next");
		Assert.Equal("scene 3", Printed.Last());
	}
}
