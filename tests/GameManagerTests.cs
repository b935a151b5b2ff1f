/*
 * Drives GameManager's tween, audio, particle, object-copy, sprite and scene-loading helpers on a
 * fresh level 9, and checks their results after set amounts of running time. Listener records the
 * messages that tweens send back, so the order and count of callbacks can be compared as one list.
 * Each test reuses its objects over several rounds of tweens, so later expected values build on
 * earlier end states.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Opening;
using static Scene;

public class GameManagerTests
{
    /// <summary>Hears the tweens' start and completion messages.</summary>
    public class Listener : MonoBehaviour
    {
        public List<object> heard = new List<object>();
        void Started() { heard.Add("started"); }
        void Done() { heard.Add("done"); }
        void Got(GameObject parameter) { heard.Add(parameter); }
    }

    [Fact]
    public void GameManagerTweensMoveTurnScaleAndShakeWithTheirMessages()
    {
        Level(9);
        var manager = GameManager.Instance;
        var listener = Add<Listener>("listener", 0, 0);
        var moved = Make("moved", 1, 1);
        var target = Make("target", 5, 6);
        target.transform.eulerAngles = new Vector3(0, 0, 30);
        var turned = Make("turned");
        var scaled = Make("scaled");
        var shaken = Make("shaken", 2, 2);
        manager.MoveToValue(moved, 3, 4, 1, 0, "linear", "none", "Done", listener.gameObject);
        manager.RotateToObject(turned, target.transform, 1, 0, "easeOutBack", "none", "not", listener.gameObject);
        // The scale tween has a 0.5 s delay. At 0.52 s only its start message has arrived, and its
        // Done comes at about 1.5 s.
        manager.ScaleToValue(scaled, 2, 3, 4, 1, 0.5f, "easeOutBounce", "none", "Started", listener.gameObject, "Done", listener.gameObject);
        // The turn and shake tweens name "not" as their callback, which Listener does not define,
        // so they add nothing to heard.
        manager.ShakeToValuePosition(shaken, 1, 1, 0, 1, 0, "linear", "none", "not", listener.gameObject);
        Host.Run(0.52f);
        Assert.Equal(new List<object> { "started" }, listener.heard);
        Assert.NotEqual(new Vector3(2, 2, 0), shaken.transform.position);
        Host.Run(1);
        // Two dones arrive within 1.52 s: the move's at 1 s and the scale's at 1.5 s. The shake
        // ends back at its start, (2, 2).
        Assert.Equal(new List<object> { "started", "done", "done" }, listener.heard);
        Assert.Equal(new Vector3(3, 4, 0), moved.transform.position);
        Assert.Equal(target.transform.rotation, turned.transform.rotation);
        Assert.Equal(new Vector3(2, 3, 4), scaled.transform.localScale);
        Assert.Equal(new Vector3(2, 2, 0), shaken.transform.position);
        manager.MoveToObjectParams(moved, target.transform, 1, 0, "easeInOutBack", "none", "Got", listener.gameObject, target);
        manager.RotateToValueBy(turned, 0, 0, 0.25f, 1, 0, "linear", "none", "not", listener.gameObject);
        Host.Run(1.1f);
        // Index 3 comes after started, done and done. The parameter passed to MoveToObjectParams
        // comes back through Got.
        Assert.Same(target, listener.heard[3]);
        Assert.Equal(target.transform.position, moved.transform.position);
        // turned ended the first round at the target's 30°, and a quarter turn (90°) added to that
        // gives 120°.
        Assert.Equal(120f, turned.transform.eulerAngles.z, 3);
        var knob = Make("knob");
        var quarter = Make("quarter");
        quarter.transform.eulerAngles = new Vector3(0, 0, 90);
        manager.RotateToObjectBy(knob, quarter.transform, 1, 0, "linear", "none", "Done", listener.gameObject);
        manager.RotateToObjectBy(turned, quarter.transform, 1, 0, "linear", "none", "not", listener.gameObject);
        Host.Run(1.1f);
        Assert.Equal("done", listener.heard[4]);
        Assert.Equal(90f, knob.transform.eulerAngles.z, 3);
        // RotateToObjectBy adds the quarter's 90° to the current angle: knob goes from 0 to 90,
        // and turned from 120 to 210.
        Assert.Equal(210f, turned.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void GameManagerPlaysStopsCreatesChangesAndLoads()
    {
        Level(9);
        var manager = GameManager.Instance;
        var sound = Sound("sound");
        var particles = Make("particles", 0, 0, typeof(ParticleSystem));
        manager.AudioPlay(sound);
        manager.ParticlesPlay(particles);
        Assert.True(sound.audio.isPlaying && particles.particleSystem.isPlaying);
        // ParticlesPlay also sets the particle renderer's sorting order, which is checked as 500.
        Assert.Equal(500, particles.renderer.sortingOrder);
        manager.AudioStop(sound);
        manager.PartilcesStop(particles);
        Assert.False(sound.audio.isPlaying || particles.particleSystem.isPlaying);
        GameObject[] copies = null;
        // copies starts as null and is filled through ref, with one copy for each source object.
        manager.CreateObject(new[] { Make("a", 1, 2), Make("b", 3, 4) }, ref copies, Make("marker"));
        // Copies are named by their index, so the second copy is object1 and sits at its source's
        // position, (3, 4).
        Assert.Equal("object1", copies[1].name);
        Assert.Equal(new Vector3(3, 4, 0), copies[1].transform.position);
        var sprite = Add<tk2dSprite>("sprite", 0, 0);
        sprite.Collection.spriteNames.AddRange(new[] { "img1", "wood1" });
        manager.SpriteChange(sprite.gameObject, "wood1");
        Assert.Equal("wood1", sprite.spriteName);
        manager.AddPlayButtonScript(sprite.gameObject);
        Host.Run(0.52f);
        // Half a second after the button script is added, the sprite has grown to about 1.06 on x.
        Assert.Equal(1.06f, sprite.transform.localScale.x, 2);
        manager.NewScene(3);
        Assert.Equal(3, Application.loadedLevel);
    }
}
