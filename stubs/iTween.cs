// Plain stand-in for the iTween tween library, written from this game's calls alone: the tweens of
// an object live on one iTween component, which the engine's frame loop updates like any script.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeInOutBack, easeOutBack, easeOutSine, easeOutElastic }
    public enum LoopType { none, pingPong }

    class Tween
    {
        public string method, property;
        public Hashtable args;
        public float elapsed, delay, time;
        public bool begun;
        public Vector3 from, to, offset;
        public bool shake { get { return method.StartsWith("Shake"); } }
    }

    readonly List<Tween> tweens = new List<Tween>();
    /// <summary>
    /// Shake offsets come from this generator seeded with 0, so they repeat from run to run, while
    /// iTween draws them from UnityEngine.Random.
    /// </summary>
    static readonly System.Random random = new System.Random(0);

    /// <summary>Name and value pairs; the names are read without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Add(target, "MoveTo", "position", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Add(target, "RotateTo", "rotation", args); }
    /// <summary>x, y and z, or an amount's, in whole turns from where the object is.</summary>
    public static void RotateBy(GameObject target, Hashtable args) { Add(target, "RotateBy", "rotation", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "ScaleTo", "scale", args); }
    /// <summary>The shakes' x, y and z are how far each axis may stray; the value returns to where it started.</summary>
    public static void ShakePosition(GameObject target, Hashtable args) { Add(target, "ShakePosition", "position", args); }
    public static void ShakeRotation(GameObject target, Hashtable args) { Add(target, "ShakeRotation", "rotation", args); }
    public static void ShakeScale(GameObject target, Hashtable args) { Add(target, "ShakeScale", "scale", args); }

    /// <summary>Removes every tween on the object; their messages never come.</summary>
    public static void Stop(GameObject target)
    {
        var tweener = target.GetComponent<iTween>();
        // iTween destroys its components here; this stub keeps the component and only empties its
        // list.
        if (tweener != null) tweener.tweens.Clear();
    }

    /// <summary>Resumes the tweens of a paused (disabled) component.</summary>
    public static void Resume(GameObject target)
    {
        var tweener = target.GetComponent<iTween>();
        if (tweener != null) tweener.enabled = true;
    }

    static void Add(GameObject target, string method, string property, Hashtable args)
    {
        // iTween adds a separate component for each tween, while here every tween of the object
        // shares the one found or added.
        var tweener = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        // The same tween asked for again while the first waits or runs is not started twice.
        foreach (var running in tweener.tweens)
            if (running.method == method && Same(running.args, args)) return;
        var tween = new Tween { method = method, property = property, args = args, delay = Number(args, "delay", 0), time = Number(args, "time", 1) };
        tweener.tweens.Add(tween);
        if (tween.delay <= 0) tweener.Step(tween, 0);
    }

    void Update()
    {
        var all = tweens.ToArray();
        // The shakes' offsets come off first, so that the other tweens set plain values.
        foreach (var tween in all) Offset(tween, Vector3.zero);
        foreach (var tween in all) if (!tween.shake && tweens.Contains(tween)) Step(tween, Time.deltaTime);
        foreach (var tween in all) if (tween.shake && tweens.Contains(tween)) Step(tween, Time.deltaTime);
    }

    void Step(Tween tween, float deltaTime)
    {
        tween.elapsed += deltaTime;
        if (tween.elapsed < tween.delay) return;
        if (!tween.begun) Begin(tween);
        float progress = tween.time > 0 ? Math.Min((tween.elapsed - tween.delay) / tween.time, 1) : 1;
        if (tween.shake)
        {
            var stray = new Vector3(Stray(tween.to.x), Stray(tween.to.y), Stray(tween.to.z));
            Offset(tween, stray * (1 - progress));
        }
        else Set(tween.property, progress < 1 ? tween.from + (tween.to - tween.from) * Ease(tween.args, progress) : tween.to);
        if (progress < 1) return;
        if (Choice<LoopType>(tween.args, "looptype") == LoopType.pingPong)
        {
            if (!tween.shake) { var from = tween.from; tween.from = tween.to; tween.to = from; }
            tween.elapsed = tween.delay;
            return;
        }
        tweens.Remove(tween);
        Send(tween.args, "oncomplete", "oncompletetarget", tween.args["oncompleteparams"]);
    }

    void Begin(Tween tween)
    {
        var args = tween.args;
        tween.begun = true;
        tween.from = Get(tween.property);
        var given = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0));
        // iTween also takes a Transform as position, scale or rotation. Here a Transform given as
        // position or scale throws an InvalidCastException on the cast, and one given as rotation
        // is ignored.
        if (tween.shake) tween.to = given;
        else if (tween.method == "RotateBy") tween.to = tween.from + (args.Contains("amount") ? (Vector3)args["amount"] : given) * 360;
        else if (args.Contains("position")) tween.to = (Vector3)args["position"];
        else if (args.Contains("scale")) tween.to = (Vector3)args["scale"];
        // A rotation is Euler angles; one given in another form leaves the object where it is.
        else if (args.Contains("rotation")) tween.to = args["rotation"] is Vector3 ? (Vector3)args["rotation"] : tween.from;
        else tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
        // With a speed, the time follows from the distance to cover.
        if (args.Contains("speed")) tween.time = Vector3.Distance(tween.from, tween.to) / Number(args, "speed", 1);
        Send(args, "onstart", "onstarttarget", null);
    }

    Vector3 Get(string property)
    {
        if (property == "position") return transform.position;
        return property == "scale" ? transform.localScale : transform.eulerAngles;
    }

    void Set(string property, Vector3 value)
    {
        if (property == "position") transform.position = value;
        else if (property == "scale") transform.localScale = value;
        else transform.eulerAngles = value;
    }

    void Offset(Tween tween, Vector3 offset)
    {
        if (offset == tween.offset) return;
        Set(tween.property, Get(tween.property) + offset - tween.offset);
        tween.offset = offset;
    }

    void Send(Hashtable args, string message, string target, object parameter)
    {
        if (!args.Contains(message)) return;
        var receiver = args.Contains(target) ? (GameObject)args[target] : gameObject;
        receiver.SendMessage((string)args[message], parameter);
    }

    static float Stray(float amount) { return (float)(random.NextDouble() * 2 - 1) * amount; }
    static float Number(Hashtable args, string name, float unset) { return args.Contains(name) ? Convert.ToSingle(args[name]) : unset; }

    static T Choice<T>(Hashtable args, string name) where T : struct
    {
        var value = args[name];
        if (value == null) return default(T);
        return value is T ? (T)value : (T)Enum.Parse(typeof(T), (string)value, true);
    }

    static bool Same(Hashtable a, Hashtable b)
    {
        if (a.Count != b.Count) return false;
        foreach (DictionaryEntry entry in a)
            if (!b.Contains(entry.Key) || !Equals(entry.Value, b[entry.Key])) return false;
        return true;
    }

    static float Ease(Hashtable args, float t)
    {
        switch (Choice<EaseType>(args, "easetype"))
        {
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeOutBack:
                t -= 1;
                return t * t * (2.70158f * t + 1.70158f) + 1;
            case EaseType.easeInOutBack:
                const float s = 1.70158f * 1.525f;
                t *= 2;
                if (t < 1) return 0.5f * t * t * ((s + 1) * t - s);
                t -= 2;
                return 0.5f * (t * t * ((s + 1) * t + s) + 2);
            case EaseType.easeOutBounce:
                if (t < 1 / 2.75f) return 7.5625f * t * t;
                if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            case EaseType.easeOutElastic:
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
            default:
                // With no easetype this stub eases linearly, while iTween's default is
                // easeOutExpo.
                return t;
        }
    }
}
