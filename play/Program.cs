/*
 * Builds each game scene in code and lets a text script play it. Start registers one build action
 * per scene name with Engine, loads Welcome and runs one frame. Main then passes each line of
 * standard input to Command, which presses or releases a key, runs frames or clicks a named
 * button, and answers with a status line. The scene builders create objects through Part, Make,
 * Label, Click and Ball, and each new GameObject joins the loading scene as it is constructed.
 * Level(n) derives the whole layout from n, with Tutorial as Level(0).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// Indexed by level number, with 0 for Tutorial; an empty entry means no Tut1 label, and
    /// Level(7) never looks here because index 7 is past the end.
    /// </summary>
    static string[] Hints = { "Hold Return, then let go to send a wave", "Each wave costs 100", "", "", "Walls move", "Black holes pull the ball", "Portals carry the ball" };

    static void Main()
    {
        Start();
        string line;
        while ((line = System.Console.ReadLine()) != null)
            System.Console.WriteLine(Command(line));
    }

    public static void Start()
    {
        Engine.Register("Welcome", Welcome);
        Engine.Register("Tutorial", () => Level(0));
        for (int i = 1; i <= 7; i++)
        {
            // The copy gives each lambda its own number; a for variable is shared by all
            // iterations, so capturing i would make every level build Level(8).
            int n = i;
            Engine.Register("Level" + n, () => Level(n));
        }
        Engine.Register("Lose", () =>
        {
            Label("Level", "");
            Part<PracticeMode>("Practice Mode");
        });
        Engine.Register("Win", () => Part<PracticeMode>("Practice Mode"));
        Engine.Register("LevelEditor", LevelEditor);
        // The one frame runs the new behaviours' Start methods before the first command is read.
        Engine.Start("Welcome");
        Engine.Frame();
    }

    public static string Command(string line)
    {
        // Only the first space splits, so "click Level Editor" gives the argument "Level Editor".
        string[] word = line.Split(' ', 2);
        string argument = word.Length > 1 ? word[1] : "";
        // The argument must name a KeyCode member, such as "press Return"; any other text falls
        // through to the unknown-command answer.
        if ((word[0] == "press" || word[0] == "release") && System.Enum.TryParse(argument, out KeyCode key))
            Engine.Hold(key, word[0] == "press");
        else if (word[0] == "wait" && float.TryParse(argument, out float seconds))
        {
            // Starting at half a frame rounds the wait to the nearest count of 1/64 s frames: 0.1
            // s runs 6 frames (6.4 rounded), 3 s runs 192, and 0 or less runs none.
            for (float t = Time.deltaTime / 2; t < seconds; t += Time.deltaTime)
                Engine.Frame();
        }
        else if (word[0] == "click")
        {
            // Find sees only active objects, so a button under an inactive parent, such as Lev1
            // before Practice is clicked, is reported as missing.
            GameObject button = GameObject.Find(argument);
            if (!button || !button.GetComponent<Button>())
                return "no button " + argument;
            button.GetComponent<Button>().onClick();
            // A click that asks for a scene only queues it, and this frame performs the load.
            Engine.Frame();
        }
        else
            return "unknown command: " + line;

        string status = SceneManager.GetActiveScene().name;
        foreach (Text text in Object.FindObjectsOfType<Text>())
            status += " | " + text.name + ": " + text.text;
        if (GameObject.Find("Cursor"))
            status += " | Cursor " + GameObject.Find("Cursor").transform.position;
        foreach (SphereScript ball in Object.FindObjectsOfType<SphereScript>())
            status += " | " + ball.name + " " + ball.transform.position;
        return status;
    }

    static T Part<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Make(string name, float x, float y, float z, float size)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        made.transform.localScale = new Vector3(size, size, size);
        return made;
    }

    static Text Label(string name, string text)
    {
        Text label = Part<Text>(name);
        label.text = text;
        return label;
    }

    static void Click(GameObject owner, System.Action action)
    {
        owner.AddComponent<Button>().onClick = action;
    }

    static GameObject Ball(string name)
    {
        GameObject ball = Make(name, 350, 10, 245, 10);
        ball.AddComponent<SphereScript>();
        ball.AddComponent<Rigidbody>().mass = 20;
        ball.AddComponent<Collider>();
        return ball;
    }

    static void Welcome()
    {
        Part<Score>("Score Keeper");
        Part<PracticeMode>("Practice Mode");
        Label("Welcome", "Welcome to Wave");
        SceneLoader loader = Part<SceneLoader>("Menu");
        Click(new GameObject("Play"), () => loader.LoadScene("Tutorial"));
        Click(new GameObject("Level Editor"), () => loader.LoadScene("LevelEditor"));
        // Lev1 to Lev7 hang under this object, so they can be found or clicked only while it is
        // active, which the Practice button sets.
        GameObject choice = new GameObject("Level Auswahl");
        Click(new GameObject("Practice"), () => choice.SetActive(true));
        for (int i = 1; i <= 7; i++)
        {
            Levelauswahl level = Part<Levelauswahl>("Lev" + i);
            level.transform.parent = choice.transform;
            Click(level.gameObject, level.Waehlen);
            Label("Text", "Level" + i).transform.parent = level.transform;
        }
        Label("Highscores", "").gameObject.AddComponent<HighScores>();
        Label("New Highscore", "");
        LoadPage page = Part<LoadPage>("Website");
        page.Page = "https://example.com/wave";
        Click(page.gameObject, page.Load);
    }

    static void Level(int n)
    {
        // The floor spans x 40 to 1140 and z 10 to 480, with its top at y 5. The ball from Ball
        // sits at y 10 with size 10, so the point Move tests just below it is y 4.99, inside the
        // floor, and the ball rests.
        GameObject floor = Make("Floor", 590, 0, 245, 1);
        floor.transform.localScale = new Vector3(1100, 10, 470);
        floor.AddComponent<Collider>();
        Make("Cursor", 200, 15, 245, 1).AddComponent<Cursor>();
        WaveGenerator generator = Part<WaveGenerator>("Wave Generator");
        generator.Positionen = new Vector3[0];
        // Prefab takes the Welle template out of the scene list, so it gets no frames and cannot
        // be found, while Instantiate copies join the scene; each copy also gets the
        // ParticleSystem added here.
        generator.Welle = Engine.Prefab(Part<Delete>("Welle").gameObject).transform;
        generator.Welle.gameObject.AddComponent<ParticleSystem>();
        Ball("Sphere");
        bool portals = n > 0 && n % 3 == 0;
        // In portal levels (3 and 6) the goal sits at z 100, in line with portal 1, and otherwise
        // at z 245, in line with the ball. Its Level is n + 1, so Tutorial gives 1, except level
        // 7, which gets -1.
        Make("Ziel", 800, 10, portals ? 100 : 245, 50).AddComponent<ziel>().Level = n == 7 ? -1 : n + 1;
        if (n < 7 && Hints[n] != "")
            Label("Tut1", Hints[n]);
        if (n == 5)
            Label("Tut2", "Touching one puts the ball back");
        if (n > 0)
        {
            Label("ScoreAnzeige", "");
            SceneLoader exit = Part<SceneLoader>("Exit");
            Click(exit.gameObject, () => exit.LoadScene("Welcome"));
        }
        // Levels 2 and 5 get the hole, a trigger that Move never stands the ball on and only
        // reports through OnTriggerEnter.
        if (n % 3 == 2)
        {
            GameObject hole = Make("Black Hole", 100, 10, 245, 150);
            hole.AddComponent<Black_Hole>().SuckStrength = 1;
            hole.AddComponent<Collider>().isTrigger = true;
        }
        // The loop runs only in portal levels: portal 0 sits in the ball's z 245 lane and portal 1
        // in the z 100 lane, each with a trigger cube as its child.
        for (int id = 0; portals && id < 2; id++)
        {
            float z = id == 0 ? 245 : 100;
            GameObject portal = Make("Portal", 550, 5, z, 1);
            portal.AddComponent<PortalParentScript>().PortalID = id;
            GameObject cube = Make("Cube", 550, 5, z, 40);
            cube.transform.parent = portal.transform;
            cube.AddComponent<PortalCubeScript>();
            cube.AddComponent<Collider>().isTrigger = true;
            cube.AddComponent<Renderer>();
            Part<Renderer>("Cube (1)").transform.parent = portal.transform;
        }
        // Levels 4 and 7 get the wall; n > 1 leaves out level 1 even though 1 % 3 is 1.
        if (n > 1 && n % 3 == 1)
        {
            Switch wall = Make("Wall", 650, 20, 400, 30).AddComponent<Switch>();
            wall.Zeit = 2;
            wall.Pos1 = new Vector3(650, 20, 400);
            wall.Pos2 = new Vector3(650, 20, 90);
        }
    }

    static void LevelEditor()
    {
        Make("Cursor", 200, 15, 245, 1).AddComponent<Cursor>();
        Part<LE_Data>("LE_Data").Ball = Engine.Prefab(Ball("Ball")).transform;
        foreach (string type in new string[] { "Sphere", "Cube" })
        {
            LE_Buttons choice = Part<LE_Buttons>(type);
            choice.ObjectChosen = type;
            choice.gameObject.tag = "LE_TypeButton";
            Click(choice.gameObject, choice.ButtonClick);
        }
        SceneLoader back = Part<SceneLoader>("Back");
        Click(back.gameObject, () => back.LoadScene("Welcome"));
    }
}
