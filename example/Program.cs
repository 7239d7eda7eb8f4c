// The start: plays the engine's part. It builds scene "Main" from the plain-named scripts, as the engine's
// editor would hold it, loads it, and runs frames as the player types.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    const string Help = "commands: click X Y (pixel, origin bottom left) | swipe DX DY | wait S | restart";

    public static void Main()
    {
        // Sets the number format so that parsing typed numbers and the F2 output in Print both use
        // a dot as the decimal point, whatever the machine's culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Load();
        // One frame before the first prompt runs every script's Start, so the first printed line
        // already shows the started scene.
        Engine.Frame();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x = 0, y = 0;
            // x and y are only meaningful when pair is true, because a failed parse leaves them at
            // 0; the wait branch reuses x.
            bool pair = words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y);
            if (pair && words[0] == "click")
            {
                Click(x, y);
            }
            else if (pair && words[0] == "swipe")
            {
                Swipe(x, y);
            }
            else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out x))
            {
                Wait(x);
            }
            else if (words.Length == 1 && words[0] == "restart")
            {
                if (!Restart())
                {
                    Console.WriteLine("the restart button is hidden");
                    // continue skips Print, so a refused restart or an unknown command prints no
                    // state line.
                    continue;
                }
            }
            else
            {
                Console.WriteLine(Help);
                continue;
            }
            Print();
        }
    }

    public static void Load()
    {
        Engine.scenes["Main"] = BuildMain;
        Application.LoadLevel("Main");
    }

    /// <summary>
    /// The press lasts exactly one frame, because Engine.Frame clears Input after Update; scripts
    /// see it only in that frame.
    /// </summary>
    public static void Click(float x, float y)
    {
        Input.mouseDown = true;
        Input.mousePosition = new Vector3(x, y, 0);
        Engine.Frame();
    }

    public static void Swipe(float dx, float dy)
    {
        Input.touches = new[] { new Touch { deltaPosition = new Vector2(dx, dy) } };
        Engine.Frame();
    }

    // Presses the restart button, and runs a frame, only while the button is shown.
    public static bool Restart()
    {
        GameObject button = Object.FindObjectOfType<UiController>().button;
        if (!button.activeSelf)
        {
            return false;
        }
        button.GetComponent<SceneLoader>().LoadGame();
        Engine.Frame();
        return true;
    }

    public static void Wait(float seconds)
    {
        // Runs round(seconds / 0.02) frames. For example, wait 0.5 gives 25 frames and wait 3.1
        // gives 155, while a wait under half a step runs none.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// Runs inside Engine.Load after the object list has been emptied; each new GameObject joins
    /// that list in its constructor.
    /// </summary>
    static void BuildMain()
    {
        var camera = new GameObject { tag = "MainCamera" };
        camera.transform.localPosition = new Vector3(0, 3, 0);
        camera.AddComponent<Camera>();
        camera.AddComponent<TouchSwipe>();

        var ball = new GameObject();
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
        ball.AddComponent<DestroyBall>();
        // Kept inactive as a template: FindObjectsOfType skips it, so Engine never starts, moves
        // or collides it. Only copies made by Instantiate take part.
        ball.SetActive(false);

        var cannon = new GameObject();
        // Parented to the camera, so its world position is the camera's plus (0, -1, 0), which is
        // (0, 2, 0) at start, and it follows every camera move.
        cannon.transform.parent = camera.transform;
        cannon.transform.localPosition = new Vector3(0, -1, 0);
        var gun = cannon.AddComponent<Cannon>();
        gun.prefab = ball;
        gun.power = 20;

        var chick = new GameObject { tag = "Hiyoko" };
        chick.AddComponent<Rigidbody>();
        chick.AddComponent<Collider>();
        chick.AddComponent<ObjMove>();
        chick.SetActive(false);
        new GameObject().AddComponent<HiyokoCreator>().obj = chick;

        // Between the spawn box (z 17..20) and the camera.
        var zone = new GameObject { tag = "DeathZone" };
        // With size 20 x 10 x 1, the trigger spans x -10..10, y -2..8 and z 4.5..5.5. Engine sends
        // OnTriggerEnter to its DeathZone when another active collider first overlaps it.
        zone.transform.localPosition = new Vector3(0, 3, 5);
        var box = zone.AddComponent<Collider>();
        box.size = new Vector3(20, 10, 1);
        box.isTrigger = true;
        zone.AddComponent<DeathZone>();

        var score = new GameObject();
        score.AddComponent<Text>();
        score.AddComponent<Score>();
        var button = new GameObject();
        button.AddComponent<SceneLoader>().sceneName = "Main";
        var ui = new GameObject().AddComponent<UiController>();
        // The game-over label is a separate Text, apart from the score's Text, which Print reaches
        // through the Score component.
        ui.text = new GameObject().AddComponent<Text>();
        ui.text.text = "Game Over";
        ui.button = button;
    }

    static void Print()
    {
        string line = $"t={Time.time:F2} {Object.FindObjectOfType<Score>().GetComponent<Text>().text} camera {Camera.main.transform.position}";
        // Inactive templates are left out here, so only live chicks and balls are listed.
        foreach (ObjMove chick in Object.FindObjectsOfType<ObjMove>())
        {
            line += $" chick {chick.transform.position}";
        }
        foreach (DestroyBall ball in Object.FindObjectsOfType<DestroyBall>())
        {
            line += $" ball {ball.transform.position}";
        }
        UiController ui = Object.FindObjectOfType<UiController>();
        if (ui.text.enabled)
        {
            line += " | " + ui.text.text;
        }
        if (ui.button.activeSelf)
        {
            line += " [Restart]";
        }
        Console.WriteLine(line);
    }
}
