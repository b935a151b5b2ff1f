/*
 * Tests the two cutting levels. In the tree level, pressing the tool shakes it and dragging over a
 * tree's rect grows that tree's line and fells it once. After three trees the tool leaves and the
 * button bar comes in. Button_Script1 bars load a level about three seconds after a press. In the
 * wood level, WoodLayOut brings trees to the cutting spot one at a time and turns each into wood.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Opening;
using static Scene;

public class CuttingTests
{
    static Cuttin_Script CuttingLevel()
    {
        Level(1, Cutting);
        return GameObject.Find("Cuttin_Script").GetComponent<Cuttin_Script>();
    }

    [Fact]
    public void TreeCuttingFellsEachTreeUnderTheHeldToolThenTheToolLeavesAndTheButtonsCome()
    {
        var cutting = CuttingLevel();
        // A press and release at 3.9 seconds plays no machine sound. Cutting all three trees gives
        // one tool catch, a drop and a completion sound per tree, and leaves the tool at (4, -2,
        // -0.5).
        Host.Run(3.9f);
        Press(cutting.Tool1);
        Host.MouseUp();
        Assert.Equal(0, Played("machineSound"));
        Assert.True(CutTrees(cutting));
        Assert.Equal(1, Played("toolCatchSound"));
        Assert.False(cutting.machineSound.audio.isPlaying);
        Assert.Equal(3, Played("treeDropingSound"));
        Assert.Equal(3, Played("actionCompleteSound"));
        foreach (var line in new[] { cutting.line1, cutting.line2, cutting.line3 }) Assert.Equal(Vector3.one, line.transform.localScale);
        Assert.Equal("(4.0, -2.0, -0.5)", cutting.Tool1.transform.position.ToString());
        Host.Run(3.1f);
        Assert.Equal(-10f, cutting.Tool1.transform.position.x);
        Assert.True(Until(() => InPlace(cutting.button_Script.buttons, cutting.button_Script.objects), 6));
    }

    [Fact]
    public void PressingShakesTheToolAndReleaseStopsItsTweens()
    {
        var cutting = CuttingLevel();
        Host.Run(4.1f);
        Press(cutting.Tool1);
        Host.Frame();
        // One frame after the press the shake has turned the tool. After release it keeps that
        // rotation, so its tweens stopped instead of returning it.
        var shaken = cutting.Tool1.transform.rotation;
        Assert.NotEqual(Quaternion.identity, shaken);
        Host.MouseUp();
        Host.Run(1);
        Assert.Equal(shaken, cutting.Tool1.transform.rotation);
    }

    [Fact]
    public void ACutAskedForEveryFrameOfTheDragFellsTheTreeOnce()
    {
        var cutting = CuttingLevel();
        Host.Run(4.1f);
        Press(cutting.Tool1);
        Move(GameObject.Find("tree2Rect"));
        // Held over tree2Rect for 9.6 seconds, the line still ends at scale one, the tree falls to
        // 136.77 degrees and only one drop sound plays.
        Host.Run(9.6f);
        Assert.Equal(Vector3.one, cutting.line2.transform.localScale);
        Assert.Equal(Quaternion.Euler(0, 0, 136.77f), cutting.tree2.transform.localRotation);
        Assert.Equal(1, Played("treeDropingSound"));
    }

    [Fact]
    public void LinesStopOutsideTheRects()
    {
        var cutting = CuttingLevel();
        Host.Run(4.1f);
        Press(cutting.Tool1);
        Move(GameObject.Find("tree1Rect"));
        // Leaving the rect for the tree after 3 seconds freezes line1 at 0.2 to 0.3 of its length,
        // and the tree stays upright.
        Host.Run(3);
        Move(cutting.tree1);
        Host.Frame();
        var cut = cutting.line1.transform.localScale;
        Host.Run(10);
        Assert.InRange(cut.x, 0.2f, 0.3f);
        Assert.Equal(cut, cutting.line1.transform.localScale);
        Assert.Equal(Quaternion.identity, cutting.tree1.transform.rotation);
    }

    [Fact]
    public void ButtonBarWithoutAdsComesBackAndLoadsTheNextOrPreviousLevelLater()
    {
        Level(4);
        var bar = Buttons<Button_Script1>(2);
        // Before the first frame, buttons[1] sits on objects[1]'s position, where it later
        // returns. The first frame parks it at y 15.
        var start = bar.buttons[1].transform.position;
        Host.Frame();
        Assert.Equal(15f, bar.buttons[1].transform.position.y);
        Assert.Equal(start, bar.objects[1].transform.position);
        bar.Buttons_Coming();
        Assert.Equal(1, Played("buttonComingSound"));
        Host.Run(5.1f);
        Assert.True(InPlace(bar.buttons, bar.objects));
        Assert.NotEqual(Vector3.one, bar.buttons[0].transform.localScale);
        Assert.NotEqual(Vector3.one, bar.buttons[1].transform.localScale);
        bar.gameObject.SendMessage("BackScene");
        // BackScene from level 4 loads level 3 between 2.9 and 3.1 seconds later.
        Host.Run(2.9f);
        Assert.Equal(4, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(3, Application.loadedLevel);
        // The newly loaded level needs its own bar to press NextScene.
        Buttons<Button_Script1>(2).gameObject.SendMessage("NextScene");
        Host.Run(3.1f);
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void WoodCuttingTurnsEachTreeIntoWoodAndBringsTheNextOne()
    {
        Level(4);
        var wood = Add<WoodLayOut>("WoodLayOut", 0, 0);
        var click = Backdrop();
        click.woodLayOut = wood;
        wood.bg = click.gameObject;
        wood.button_Script = Buttons<Button_Script1>(2);
        wood.Tool1 = Make("tool", -9, 3);
        wood.tool1Position = Make("toolPosition", -5, 3).transform;
        for (int i = 1; i <= 3; i++)
        {
            // Tree 1 starts at the cutting spot x -2.05, and trees 2 and 3 at x -12. Each is
            // turned 90 degrees and can show wood1, and the rects sit at x -3, 0 and 3.
            var tree = Make("tree" + i, i == 1 ? -2.05f : -12, 0, typeof(tk2dSprite));
            tree.transform.eulerAngles = new Vector3(0, 0, 90);
            tree.GetComponent<tk2dSprite>().Collection.spriteNames.Add("wood1");
            // The fields tree1 to tree3 and line1 to line3 are set by reflection so the loop can
            // fill them by number.
            typeof(WoodLayOut).GetField("tree" + i).SetValue(wood, tree);
            typeof(WoodLayOut).GetField("line" + i).SetValue(wood, Make("line" + i));
            Make("tree" + i + "Rect", i * 3 - 6, -3, typeof(Renderer));
        }
        Link(wood);
        var trees = new[] { wood.tree1, wood.tree2, wood.tree3 };
        // The tool is pressed only after the backdrop has its coroutineScript, which is waited for
        // up to 4 seconds.
        Until(() => click.coroutineScript != null, 4);
        Press(wood.Tool1);
        Assert.True(wood.machineSound.audio.isPlaying);
        Host.MouseUp();
        Assert.False(wood.machineSound.audio.isPlaying);
        Press(wood.Tool1);
        // Each Until finishes within its pass, so the lambdas read the current i. Each tree must
        // reach x -2.05, then show wood1 once the held tool crosses its rect.
        for (int i = 0; i < 3; i++)
        {
            Assert.True(Until(() => trees[i].transform.position.x == -2.05f, 12));
            Move(GameObject.Find("tree" + (i + 1) + "Rect"));
            Assert.True(Until(() => trees[i].GetComponent<tk2dSprite>().spriteName == "wood1", 12));
        }
        // After three trees, line1 is stretched to x -13.51394. The buttons arrive within 9
        // seconds, the tool leaves to x -10, and the trees go to x 10 upright.
        Assert.Equal(-13.51394f, wood.line1.transform.localScale.x);
        Assert.True(Until(() => InPlace(wood.button_Script.buttons, wood.button_Script.objects), 9));
        Assert.Equal(-10f, wood.Tool1.transform.position.x);
        Assert.All(trees, tree => Assert.Equal(10f, tree.transform.position.x));
        Assert.All(trees, tree => Assert.Equal(Quaternion.identity, tree.transform.rotation));
    }
}
