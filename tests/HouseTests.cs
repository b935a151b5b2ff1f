/*
 * Builds the level 8 house-assembly scene and checks that each house part is brought in, can be
 * picked up and dragged, and snaps onto its slot only when it is over tree1Rect. House wires a
 * HousePrepartion to the drag backdrop, the button bar, twelve parts under tree_Parts and two
 * particle systems. The last test builds FinalScript on its own and checks its timed sounds,
 * shakes and returning buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Opening;
using static Scene;

public class HouseTests
{
    /// <summary>
    /// Builds a fresh scene for each test, so no parts, positions or sound counts carry over from
    /// one test to the next.
    /// </summary>
    static HousePrepartion House()
    {
        Level(8);
        var click = Backdrop();
        var house = Add<HousePrepartion>("HousePrepartion", 0, 0);
        click.housePreparation = house;
        house.bg = click.gameObject;
        house.buttonScript = Buttons<Button_Script1>(2);
        Make("9th_Scene");
        house.tree_Parts = Make("tree_Parts");
        // Range(2, 12) yields house2 to house13, placed at x = n − 8 (from -6 to 5), all at y 2.
        house.Array = Enumerable.Range(2, 12).Select(n => Make("house" + n, n - 8, 2)).ToArray();
        foreach (var part in house.Array) part.transform.parent = house.tree_Parts.transform;
        house.objectComingPosition = Make("objectComingPosition", 4, -3);
        house.particle1 = Make("particle1", 0, 0, typeof(ParticleSystem));
        house.partilce2 = Make("partilce2", 0, 0, typeof(ParticleSystem));
        Make("tree1Rect", 0, -3, typeof(Renderer));
        Link(house);
        return house;
    }

    [Fact]
    public void HouseBuildingBringsEachPartToBeDroppedIntoItsPlace()
    {
        var house = House();
        var first = house.Array[0];
        Host.Frame();
        Assert.Equal(-10f, house.tree_Parts.transform.position.x);
        Assert.Equal("9th_Scene", first.transform.parent.name);
        // house2 starts at x -6. It moves with tree_Parts, which has shifted to -10, and so ends
        // at -16 when it is re-parented to 9th_Scene.
        Assert.Equal(-16f, first.transform.position.x);
        Assert.Equal(1, Played("toolComingSound"));
        Host.Run(5.1f);
        // By 5.1 s the first part has reached objectComingPosition and partilce2 is playing.
        Assert.Equal(house.objectComingPosition.transform.position, first.transform.position);
        Assert.True(house.partilce2.particleSystem.isPlaying);
        Press(first);
        Assert.Equal(1, Played("toolPickSound1"));
        Assert.Equal(1, Played("toolPickSound2"));
        var scale = first.transform.localScale;
        Host.Run(0.5f);
        // The part's scale stays fixed while it is held and starts changing only after the mouse
        // is released.
        Assert.Equal(scale, first.transform.localScale);
        Host.MouseUp();
        Host.Run(0.5f);
        Assert.NotEqual(scale, first.transform.localScale);
        Press(first);
        Move(GameObject.Find("tree1Rect"));
        // While the mouse is held over tree1Rect, each part in turn lands on its arrayPosition
        // slot. Until stops trying after 70. Each placement plays all three completion sounds
        // once, twelve times in all.
        Assert.True(Until(() => InPlace(house.Array, house.arrayPosition), 70));
        Assert.Equal(12, Played("actionCompleteSound1"));
        Assert.Equal(12, Played("actionCompleteSound2"));
        Assert.Equal(12, Played("actionCompleteSound3"));
        Assert.True(house.particle1.particleSystem.isPlaying);
        Assert.True(Until(() => InPlace(house.buttonScript.buttons, house.buttonScript.objects), 6));
    }

    [Fact]
    public void APartSnapsOnlyOverTheRectAndStaysOnceSnapped()
    {
        var house = House();
        var first = house.Array[0];
        var aside = Aim(new Vector3(-3, -3, 0));
        Host.Run(5.1f);
        Press(first);
        Host.MouseMove(aside);
        Host.Run(1);
        Host.MouseUp();
        // Released away from the rect, the part stays where it was dropped, at z -0.5, and no
        // completion sound plays.
        Assert.Equal(new Vector3(-3, -3, -0.5f), first.transform.position);
        Assert.Equal(0, Played("actionCompleteSound1"));
        Press(first);
        Move(GameObject.Find("tree1Rect"));
        Host.Run(0.1f);
        Host.MouseMove(aside);
        Host.Run(1);
        // Once the part has snapped, moving the mouse away no longer moves it, and its completion
        // sound plays only once.
        Assert.Equal(house.arrayPosition[0].transform.position, first.transform.position);
        Assert.Equal(1, Played("actionCompleteSound1"));
    }

    [Fact]
    public void CelebrationBringsTheButtonsShakesTheHouseAndTreeAndRepeatsItsSound()
    {
        Level(9);
        var bar = Buttons<Button_Script1>(2);
        var final = Add<FinalScript>("FinalScript", 0, 0);
        final.button_Script = bar;
        final.sounds = Enumerable.Range(0, 6).Select(i => Sound("sound" + i)).ToArray();
        final.particles1 = Make("particles1", 0, 0, typeof(ParticleSystem));
        Link(final);
        Host.Frame();
        Assert.Equal(1, Played("buttonComingSound"));
        Assert.True(final.particles1.particleSystem.isPlaying);
        Host.Run(0.9f);
        Assert.Equal(0, Played("sound5"));
        Assert.NotEqual(Vector3.one, final.redHouse.transform.localScale);
        Assert.NotEqual(Vector3.one, final.tree.transform.localScale);
        Host.Run(0.2f);
        // sound5 first plays between 0.9 s and 1.1 s, then again between 6.9 s and 7.1 s, about
        // six seconds apart.
        Assert.Equal(1, Played("sound5"));
        Host.Run(5.8f);
        Assert.Equal(1, Played("sound5"));
        Host.Run(0.2f);
        Assert.Equal(2, Played("sound5"));
        Assert.True(InPlace(bar.buttons, bar.objects));
    }
}
