using Xunit;

public class HomeTests : PlayerTest
{
    [Fact]
    public void TheProgramStartsOnTheHomeScene()
    {
        string[] screens = Play();

        Assert.Single(screens);
        Assert.StartsWith("Home ==", screens[0]);
        Assert.Contains("[startGameBtn]", screens[0]);
    }
}
