using Xunit;

public class LaunchTests : GameTest
{
    [Fact]
    public void LaunchSetsUpTheAdsOnceAndOpensTheMenuAfterTwoSeconds()
    {
        var output = Play("wait 2.1", "show");
        Assert.Equal(1, Count(output, "[ads] initAdmobBanner "));
        Assert.Contains("scene MainMenu", output);
        Assert.Contains("active: MainMenu MenuPenal\n", output);
    }
}
