/*
 * Builds the menu level with Opening's Menu builder and checks its timed intro, its button
 * messages, the looping effect components, and plain next and back navigation. Each timing is
 * checked just before and just after the expected event.
 */
using System;
using UnityEngine;
using Xunit;
using static Opening;
using static Scene;

public class MenuTests
{
    [Fact]
    public void MenuIntroGrowsTheTitlesThenBringsTheButtonsBackOneAfterAnother()
    {
        Level(0, Menu);
        var menu = GameObject.Find("Main_Manue").GetComponent<Main_Manue>();
        // back(i) is true once button i sits exactly on its arrayPosition slot.
        Func<int, bool> back = i => menu.Array[i].transform.position == menu.arrayPosition[i].transform.position;
        Host.Frame();
        // On the first frame both the titles and the buttons start high, at y 15.
        Assert.Equal(15f, menu.allObjects[2].transform.position.y);
        Assert.Equal(15f, menu.Array[2].transform.position.y);
        Host.Run(1.1f);
        Assert.Equal(2, Played("titleSound"));
        Assert.Equal(0, Played("titleDoneSound"));
        Host.Run(6f);
        // Scales are compared as text, which rounds to one decimal, so tweened values close to 1
        // still match.
        Assert.Equal("(1.0, 1.0, 1.0)", menu.allObjects[0].transform.localScale.ToString());
        Assert.Equal("(1.0, 1.0, 1.0)", menu.allObjects[1].transform.localScale.ToString());
        Assert.Equal(1, Played("titleDoneSound"));
        Host.Run(3.4f);
        // The buttons return one after another: by 10.5 s only the first is back, and by 12.5 s
        // all three are.
        Assert.True(back(0) && !back(1) && !back(2));
        Host.Run(2f);
        Assert.True(back(1) && back(2));
        Assert.NotNull(menu.Array[0].GetComponent<PlayButtonTween>());
        Assert.NotNull(menu.Array[1].GetComponent<PlayButtonTween>());
        // Only the first two buttons get a PlayButtonTween. The third has none, yet its scale is
        // no longer one.
        Assert.Null(menu.Array[2].GetComponent<PlayButtonTween>());
        Assert.NotEqual(Vector3.one, menu.Array[2].transform.localScale);
    }

    [Fact]
    public void MenuButtonsLoadTheCuttingLevelThreeSecondsLaterAndOpenStorePages()
    {
        Level(0, Menu);
        var menu = GameObject.Find("Main_Manue");
        menu.SendMessage("MoreGame");
        Assert.StartsWith("https://play.google.com/store/search?", Host.openedURL);
        menu.SendMessage("RateUs");
        Assert.StartsWith("https://play.google.com/store/apps/details?", Host.openedURL);
        menu.SendMessage("NextScene");
        // NextScene waits three seconds: level 0 is still loaded at 2.9 s, and level 1 is loaded
        // at 3.1 s.
        Host.Run(2.9f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void EffectsStartTheirLoopingTweens()
    {
        Level(9);
        var arrow = Make("arrow", 1, 1, typeof(LeftArrowEffect));
        var wheel = Make("wheel", 0, 0, typeof(Rotation));
        var button = Make("button", 0, 0, typeof(ScaleBtnEffect));
        var play = Make("play", 0, 0, typeof(PlayButtonTween));
        Host.Run(0.52f);
        // At 0.52 s the arrow has moved 0.2 to the right and the wheel has turned 5° backward, to
        // 355°. ScaleBtnEffect has grown x and y to 1.1 and left z at 1.
        Assert.Equal(1.2f, arrow.transform.position.x, 3);
        Assert.Equal(355f, wheel.transform.eulerAngles.z, 2);
        Assert.Equal(1.1f, button.transform.localScale.x, 2);
        Assert.Equal(1.1f, button.transform.localScale.y, 2);
        Assert.Equal(1f, button.transform.localScale.z);
        Assert.Equal("(1.1, 1.1, 0.0)", play.transform.localScale.ToString());
        Host.Run(0.5f);
        // At 1.02 s the arrow is back at 1, the wheel has reached 345°, and PlayButtonTween's
        // scale is back to one.
        Assert.Equal(1f, arrow.transform.position.x, 3);
        Assert.Equal(345f, wheel.transform.eulerAngles.z, 2);
        Assert.Equal("(1.0, 1.0, 1.0)", play.transform.localScale.ToString());
    }

    [Fact]
    public void PlainNavigationLoadsTheNextAndThePreviousLevel()
    {
        Level(3, () => Make("buttons", 0, 0, typeof(Button_Scripts)));
        GameObject.Find("buttons").SendMessage("Next_Scene");
        // From level 3, Next_Scene loads level 4 and Back_Scene loads level 2.
        Assert.Equal(4, Application.loadedLevel);
        Application.LoadLevel(3);
        GameObject.Find("buttons").SendMessage("Back_Scene");
        Assert.Equal(2, Application.loadedLevel);
    }
}
