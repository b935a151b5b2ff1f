// The start: does the engine's part for the opening of the game. It builds the main menu (level 0)
// and tree cutting (level 1) in code, with blank placeholder art, and plays them as a child would.
using System;
using System.Linq;
using UnityEngine;

public static class Opening
{
    public static int Main()
    {
        Host.levels[0] = Menu;
        Host.levels[1] = Cutting;
        Application.LoadLevel(0);
        var menu = GameObject.Find("Main_Manue").GetComponent<Main_Manue>();
        Until(() => menu.Array[0].GetComponent<PlayButtonTween>() != null && InPlace(menu.Array, menu.arrayPosition), 20);
        menu.gameObject.SendMessage("NextScene");
        Until(() => Application.loadedLevel == 1, 5);
        bool down = CutTrees(GameObject.Find("Cuttin_Script").GetComponent<Cuttin_Script>());
        var buttons = GameObject.Find("Button_Script1").GetComponent<Button_Script1>();
        bool buttonsIn = Until(() => InPlace(buttons.buttons, buttons.objects), 15);
        Console.WriteLine(down && buttonsIn ? "The three trees are down and the buttons have come." : "The trees or the buttons did not come down and in.");
        return down && buttonsIn ? 0 : 1;
    }

    /// <summary>Level 0: the titles, the button bar with Play, More games and Rate us, and the menu script.</summary>
    public static void Menu()
    {
        MainCamera();
        var menu = Add<Main_Manue>("Main_Manue", 0, 0);
        var bar = Make("buttonBar", 0, -3);
        menu.Array = new[] { Make("play", -3, -3), Make("moreGames", 0, -3), Make("rateUs", 3, -3) };
        foreach (var button in menu.Array) button.transform.parent = bar.transform;
        var titles = new[] { Make("title1", 0, 2.5f), Make("title2", 0, 1) };
        foreach (var title in titles) title.transform.localScale = Vector3.zero;
        menu.allObjects = new[] { titles[0], titles[1], bar, Sound("titleSound"), Sound("titleDoneSound") };
        Link(menu);
    }

    /// <summary>Level 1: three trees with their cut lines and rects, the tool, the drag surface bg and the end buttons.</summary>
    public static void Cutting()
    {
        MainCamera();
        var bg = Make("bg", 0, 0, typeof(ClickSetPosition));
        bg.transform.localScale = new Vector3(14, 10, 1);
        var cutting = Add<Cuttin_Script>("Cuttin_Script", 0, 0);
        cutting.button_Script = Buttons<Button_Script1>(2);
        cutting.bg = bg;
        cutting.Tool1 = Make("tool", -9, -3);
        cutting.tool1Position = Make("toolPosition", -5.5f, -4).transform;
        cutting.tree1 = Make("tree1", -4, 0);
        cutting.tree2 = Make("tree2", 0, 0);
        cutting.tree3 = Make("tree3", 4, 0);
        cutting.line1 = Make("line1", -4, -2);
        cutting.line2 = Make("line2", 0, -2);
        cutting.line3 = Make("line3", 4, -2);
        foreach (var line in new[] { cutting.line1, cutting.line2, cutting.line3 }) line.transform.localScale = new Vector3(0, 1, 1);
        for (int i = 1; i <= 3; i++) Make("tree" + i + "Rect", i * 4 - 8, -2, typeof(Renderer)).transform.localScale = new Vector3(1.5f, 1.5f, 1);
        Link(cutting);
        bg.GetComponent<ClickSetPosition>().CuttingScript = cutting;
    }

    /// <summary>Waits for the tool, presses on it and holds it over each tree's rect until that tree is down, then releases.</summary>
    public static bool CutTrees(Cuttin_Script cutting)
    {
        var trees = new[] { cutting.tree1, cutting.tree2, cutting.tree3 };
        var falls = new[] { -122f, 136.77f, 136.77f };
        var click = cutting.bg.GetComponent<ClickSetPosition>();
        Until(() => click.coroutineScript != null, 10);
        Host.MouseDown(Aim(cutting.Tool1.transform.position));
        bool allDown = true;
        for (int i = 0; i < 3; i++)
        {
            Host.MouseMove(Aim(GameObject.Find("tree" + (i + 1) + "Rect").transform.position));
            bool down = Until(() => trees[i].transform.localRotation == Quaternion.Euler(0, 0, falls[i]), 30);
            if (down) Console.WriteLine(trees[i].name + " falls");
            allDown &= down;
        }
        Host.MouseUp();
        return allDown;
    }

    /// <summary>Runs frames until done, for at most that many seconds.</summary>
    public static bool Until(Func<bool> done, float seconds)
    {
        for (float end = Time.time + seconds; !done() && Time.time < end;) Host.Frame();
        return done();
    }

    public static bool InPlace(GameObject[] objects, GameObject[] places)
    {
        return objects.Select((o, i) => o.transform.position == places[i].transform.position).All(at => at);
    }

    /// <summary>The screen point over a place in the world.</summary>
    public static Vector3 Aim(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

    public static GameObject Make(string name, float x = 0, float y = 0, params Type[] components)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        foreach (var component in components) made.AddComponent(component);
        return made;
    }

    public static T Add<T>(string name, float x, float y) where T : Component { return (T)Make(name, x, y, typeof(T)).GetComponent(typeof(T)); }
    public static GameObject Sound(string name) { return Make(name, 0, 0, typeof(AudioSource)); }

    public static void MainCamera()
    {
        Make("Main Camera", 0, 0, typeof(Camera)).tag = "MainCamera";
        Camera.main.transform.position = new Vector3(0, 0, -10);
    }

    /// <summary>Links each GameObject field of the script still unset, as its scene would, to a new object named after
    /// the field, with an AudioSource where the field is a sound.</summary>
    public static void Link(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields())
            if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
                field.SetValue(script, field.Name.Contains("Sound") ? Sound(field.Name) : Make(field.Name));
    }

    /// <summary>A button script with its bar Button_Manue holding count buttons, its marker and its sound.</summary>
    public static T Buttons<T>(int count) where T : MonoBehaviour
    {
        var script = Add<T>(typeof(T).Name, 0, 0);
        var bar = Make("Button_Manue", 0, -4);
        var buttons = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            buttons[i] = Make("button" + i, i * 1.5f - count, -4);
            buttons[i].transform.parent = bar.transform;
        }
        typeof(T).GetField("buttons").SetValue(script, buttons);
        typeof(T).GetField("Button_Manue").SetValue(script, bar);
        Link(script);
        return script;
    }
}
