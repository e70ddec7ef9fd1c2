/*
 * Checks that each menu and tutorial button loads its scene only on the frame after its click, and
 * that Quit sets Engine.quit. The tests run one at a time because they share the engine's static
 * state.
 */
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the scenes registered
    /// and no banners.
    /// </summary>
    public MenuTests()
    {
        Scenes.Register();
        BannerClient.banners.Clear();
    }

    [Theory]
    [InlineData("MainMenu", "Start", "Running")]
    [InlineData("MainMenu", "Tutorials", "tutorial")]
    [InlineData("tutorial", "Russian", "tutorial_ru")]
    [InlineData("tutorial_ru", "Korean", "tutorial_kr")]
    [InlineData("tutorial_kr", "English", "tutorial")]
    [InlineData("tutorial_ru", "Back", "MainMenu")]
    [InlineData("tutorial_kr", "Play", "Running")]
    public void ButtonLoadsItsScene(string scene, string button, string loaded)
    {
        Engine.Boot(scene);
        Assert.True(Engine.Frame(button, button));
        Assert.Equal(scene, Engine.scene);
        Engine.Frame();
        Assert.Equal(loaded, Engine.scene);
    }

    [Fact]
    public void QuitButtonQuits()
    {
        Engine.Boot("MainMenu");
        Engine.Frame("Quit", "Quit");
        Assert.True(Engine.quit);
    }
}
