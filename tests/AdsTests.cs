/*
 * Tests the ad and scene flow. The interstitial counts as shown only after it has loaded and been
 * asked for. The tree selection stores its choice in GameManager.Instance.treeNumber and loads the
 * matching level, later scenes show that tree's images, and button bars load fixed levels. Each
 * test builds a level with the Opening and Scene helpers, runs frames through Host and presses
 * buttons by SendMessage, then reads loadedLevel, treeNumber, sprite names and transforms.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Opening;
using static Scene;

public class AdsTests
{
    [Fact]
    public void InterstitialIsShownOnceItHasLoadedAndOnlyWhenRequested()
    {
        Level(2);
        // A request before InitializeAdmobInterstitial shows nothing. After it, one request shows
        // the ad, and the immediate second request does not.
        ShowAds.Instance.ShowAdmobInterstitial();
        Assert.False(AdShown());
        ShowAds.Instance.InitializeAdmobInterstitial();
        ShowAds.Instance.ShowAdmobInterstitial();
        Assert.True(AdShown());
        ShowAds.Instance.ShowAdmobInterstitial();
        Assert.False(AdShown());
    }

    [Fact]
    public void TreeChoiceShowsTheAdPulsesAndLoadsTheChosenTreesLevel()
    {
        Level(2, () => Link(Add<Selection_Scripts>("Selection_Scripts", 0, 0)));
        var selection = GameObject.Find("Selection_Scripts").GetComponent<Selection_Scripts>();
        // Level 2 starts with treeNumber 3. One second of frames shows the ad, sets treeNumber to
        // 1 and starts pulse tweens that move each listed object's scale off one.
        Assert.Equal(3, GameManager.Instance.treeNumber);
        ShowAds.Instance.InitializeAdmobInterstitial();
        Host.Run(1);
        Assert.True(AdShown());
        Assert.Equal(1, GameManager.Instance.treeNumber);
        Assert.All(new[] { selection.tree1, selection.tree4, selection.backButton, selection.name }, pulsing => Assert.NotEqual(Vector3.one, pulsing.transform.localScale));
        // Each Next_Scene i stores i + 2 and loads that level, so Next_Scene3 gives tree 5 and
        // level 5. Level 2 is loaded again before each press because the previous press left it.
        for (int i = 1; i <= 4; i++)
        {
            Application.LoadLevel(2);
            GameObject.Find("Selection_Scripts").SendMessage("Next_Scene" + i);
            Assert.Equal(i + 2, GameManager.Instance.treeNumber);
            Assert.Equal(i + 2, Application.loadedLevel);
        }
        Application.LoadLevel(2);
        GameObject.Find("Selection_Scripts").SendMessage("BackScene");
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>
    /// Builds count sprites sharing one collection. Only the first two carry the spriteChange tag,
    /// so a third sprite shows whether untagged ones are left alone.
    /// </summary>
    static GameObject[] Sprites(int count)
    {
        var collection = new tk2dSpriteCollectionData();
        collection.spriteNames.AddRange(new[] { "img1", "img3", "img4", "img5", "img6" });
        return Enumerable.Range(0, count).Select(i =>
        {
            var sprite = Add<tk2dSprite>("sprite" + i, 0, 0);
            sprite.Collection = collection;
            sprite.gameObject.tag = i < 2 ? "spriteChange" : "Untagged";
            return sprite.gameObject;
        }).ToArray();
    }

    [Fact]
    public void ChosenTreesImagesAreShownWithTheAdAndButtonsRequestTheNext()
    {
        Level(3, () => Add<TrailiScene>("TrailiScene", 0, 0));
        GameManager.Instance.treeNumber = 5;
        var sprites = Sprites(3);
        ShowAds.Instance.InitializeAdmobInterstitial();
        Host.Frame();
        Assert.True(AdShown());
        // With treeNumber 5 both tagged sprites show img5, and the untagged one keeps a null name.
        Assert.Equal(new[] { "img5", "img5", null }, sprites.Select(s => s.GetComponent<tk2dSprite>().spriteName));
        // Level 4 gets level 3's setup so that the TrailiScene object can still be found after
        // NextScene loads level 4.
        Host.levels[4] = Host.levels[3];
        GameObject.Find("TrailiScene").SendMessage("NextScene");
        Assert.Equal(4, Application.loadedLevel);
        ShowAds.Instance.ShowAdmobInterstitial();
        Assert.True(AdShown());
        GameObject.Find("TrailiScene").SendMessage("BackScene");
        Assert.Equal(3, Application.loadedLevel);
        ShowAds.Instance.ShowAdmobInterstitial();
        Assert.True(AdShown());
    }

    /// <summary>
    /// Loads a level with a two-button Button_Script bar, sets tree 5, presses the named button and
    /// checks the ad. It then runs 3.1 seconds so the caller sees the level the button loads.
    /// </summary>
    static void Click(int level, string button)
    {
        Level(level);
        GameManager.Instance.treeNumber = 5;
        Buttons<Button_Script>(2).gameObject.SendMessage(button);
        ShowAds.Instance.ShowAdmobInterstitial();
        Assert.True(AdShown());
        Host.Run(3.1f);
    }

    [Fact]
    public void EndButtonsWithAdsComeBackAndLoadTheirLevels()
    {
        Level(5);
        var bar = Buttons<Button_Script>(2);
        Host.Frame();
        // After the first frame the bar's buttons wait at y 15. Buttons_Coming then brings them
        // onto their objects within 5.1 seconds with one buttonComingSound.
        Assert.Equal(15f, bar.buttons[0].transform.position.y);
        bar.Buttons_Coming();
        Host.Run(5.1f);
        Assert.True(InPlace(bar.buttons, bar.objects));
        Assert.Equal(1, Played("buttonComingSound"));
        // From level 1, NextScene loads 2. From level 5, BackScene loads 4, Home loads 0 and
        // Replay loads 1.
        Click(1, "NextScene");
        Assert.Equal(2, Application.loadedLevel);
        Click(5, "BackScene");
        Assert.Equal(4, Application.loadedLevel);
        Click(5, "Home");
        Assert.Equal(0, Application.loadedLevel);
        Click(5, "Replay");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void EndButtonNextLoadsLevelSevenFromAnyLevelButTheFirst()
    {
        Click(4, "NextScene");
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void FinalSceneShowsTheAdTheChosenImagesAndBringsAllItsButtons()
    {
        Level(7);
        GameManager.Instance.treeNumber = 4;
        ShowAds.Instance.InitializeAdmobInterstitial();
        var endButtons = Buttons<Button_Script>(2);
        var final = Buttons<FinalScene>(8);
        final.buttonScript = endButtons;
        var sprites = Sprites(2);
        Host.Frame();
        Assert.True(AdShown());
        // With treeNumber 4 both tagged sprites show img4 and the menu button waits at y 15. By
        // 11.1 seconds both bars are in place and the final buttons pulse.
        Assert.Equal(new[] { "img4", "img4" }, sprites.Select(s => s.GetComponent<tk2dSprite>().spriteName));
        Assert.Equal(15f, final.Button_Manue.transform.position.y);
        Host.Run(11.1f);
        Assert.True(InPlace(endButtons.buttons, endButtons.objects));
        Assert.True(InPlace(final.buttons, final.objects));
        Assert.All(final.buttons, button => Assert.NotEqual(Vector3.one, button.transform.localScale));
    }
}
