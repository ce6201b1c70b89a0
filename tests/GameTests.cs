/*
 * Plays the game through Program.Command with the same text commands the console loop accepts,
 * then checks scenes, scores, positions and the highscore file. The constructor gives each test a
 * fresh temporary persistentDataPath and calls Program.Start, whose Engine.Start drops kept
 * objects, held keys, queued destroys and any queued scene, so each test begins on a new Welcome.
 * Engine's state is static, and xUnit runs the tests of one class one after another. Waits count
 * 1/64 s frames, rounded as Command rounds them.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Return held for 192 frames (3 s), then 16 s for the wave to play out.
    /// </summary>
    static string[] Wave = { "press Return", "wait 3", "release Return", "wait 16" };
    /// <summary>
    /// Escape held for one frame (0.01 s rounds to 1), then 6 more frames.
    /// </summary>
    static string[] Escape = { "press Escape", "wait 0.01", "release Escape", "wait 0.1" };

    public GameTests()
    {
        // Set before Start so that Welcome's scripts already use this test's own directory.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Program.Start();
    }

    static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Program.Command(command);
    }

    static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    static Score Points
    {
        get { return GameObject.Find("Score").GetComponent<Score>(); }
    }

    static Vector3 Position(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    static string Highscores
    {
        get { return Application.persistentDataPath + "/Wave/Highscores.txt"; }
    }

    /// <summary>
    /// The unlock test ties the file's first number to the highest Lev button offered, so 7 offers
    /// all of them; Start then reloads Welcome so it reads the file.
    /// </summary>
    static void Practice(int level)
    {
        Directory.CreateDirectory(Application.persistentDataPath + "/Wave");
        File.WriteAllText(Highscores, "7 0");
        Program.Start();
        Run("click Practice", "click Lev" + level, "wait 0.1");
    }

    [Fact]
    public void StartKeepsScoreWritesHighscoresAndHidesTheLevels()
    {
        Assert.Equal("1 0", File.ReadAllText(Highscores));
        Assert.Null(GameObject.Find("Level Auswahl"));
        Run("click Practice");
        Assert.NotNull(GameObject.Find("Lev1"));
        Assert.Null(GameObject.Find("Lev2"));
        Run("click Play", "wait 0.1");
        Assert.NotNull(Points);
    }

    [Fact]
    public void PlayLoadsTheTutorialOnceThenLevel1WithAFreshScore()
    {
        // SceneManager.LoadScene only queues a scene, and "wait 0.1" runs the frame that loads it.
        Run("click Play", "wait 0.1");
        Assert.Equal("Tutorial", Scene);
        SceneManager.LoadScene("Welcome");
        Run("wait 0.1");
        Points.Wert = 5;
        Points.Level = 3;
        Run("click Level Editor");
        Assert.Equal(1000, Points.Wert);
        Assert.Equal(1, Points.Level);
        SceneManager.LoadScene("Welcome");
        Run("wait 0.1", "click Play", "wait 0.1");
        Assert.Equal("Level1", Scene);
    }

    [Fact]
    public void TheCursorMovesAndStopsAtTheEdges()
    {
        // After 2 s the cursor stops 10 units inside the floor's x 40 to 1140 and z 10 to 480.
        Run("click Play", "press D", "press W", "wait 2");
        Assert.Equal(new Vector3(1130, 15, 470), Position("Cursor"));
        Run("release D", "release W", "press LeftArrow", "press DownArrow", "wait 2");
        Assert.Equal(new Vector3(50, 15, 20), Position("Cursor"));
    }

    [Fact]
    public void AWaveGetsItsSpeedFromTheHoldAndCostsOnlyInALevel()
    {
        // A 1 s hold yields speed 10 and lifetime 15; a wave is free in Tutorial but takes
        // Level1's score from 1000 to 900.
        Run("click Play", "press Return", "wait 1", "release Return", "wait 0.1");
        ParticleSystem wave = Assert.Single(Object.FindObjectsOfType<ParticleSystem>());
        Assert.Equal(new Vector3(200, 15, 245), wave.transform.position);
        Assert.Equal(10, wave.startSpeed);
        Assert.Equal(15, wave.startLifetime);
        Assert.Equal(0, Points.Wert);
        Run("wait 15");
        Assert.Empty(Object.FindObjectsOfType<ParticleSystem>());
        Assert.Equal("Tutorial", Scene);
        SceneManager.LoadScene("Level1");
        Run("wait 0.1", "press Return", "wait 0.1", "release Return", "wait 0.1");
        Assert.Equal(900, Points.Wert);
    }

    [Fact]
    public void TheWaveFrontPushesTheBallAway()
    {
        Run("click Play", "press Return", "wait 3", "release Return", "wait 8");
        Assert.True(Position("Sphere").x > 400);
        Assert.Equal(245, Position("Sphere").z);
    }

    [Fact]
    public void ABallOffTheBoardFallsAndGoesBack()
    {
        Run("click Play", "press D", "wait 0.25", "release D", "press Return", "wait 3", "release Return", "wait 12");
        Assert.Equal(new Vector3(350, 10, 245), Position("Sphere"));
        Assert.Equal(-500, Points.Wert);
        Assert.Empty(Object.FindObjectsOfType<ParticleSystem>());
    }

    [Fact]
    public void TheBlackHolePullsAndPutsTheBallBack()
    {
        // Engine.Start loads a level directly; within 1 s the hole at x 100 must pull the ball
        // below its start at x 350.
        Engine.Start("Level2");
        Run("wait 1");
        Assert.True(Position("Sphere").x < 350);
        Run("press D", "wait 0.25", "release D", "press Return", "wait 3", "release Return", "wait 10");
        Assert.Empty(Object.FindObjectsOfType<ParticleSystem>());
        Assert.True(Position("Sphere").x > 340);
    }

    [Fact]
    public void Portal0SendsTheBallToPortal1()
    {
        Engine.Start("Level3");
        Run("press Return", "wait 3", "release Return", "wait 10");
        Assert.Equal(100, Position("Sphere").z);
        Assert.True(Position("Sphere").x > 550);
    }

    [Fact]
    public void TheWallSwitchesEveryZeitSeconds()
    {
        Engine.Start("Level4");
        // The wall is built at Pos1 but is expected at Pos2 after 6 frames and back at Pos1 after
        // 2 s more, Zeit being 2.
        Run("wait 0.1");
        Assert.Equal(new Vector3(650, 20, 90), Position("Wall"));
        Run("wait 2");
        Assert.Equal(new Vector3(650, 20, 400), Position("Wall"));
    }

    [Fact]
    public void TheGoalLoadsTheNextLevelWinOrInPracticeWelcome()
    {
        // Two waves pass the Tutorial goal (leading to Level1) and then the Level1 goal (leading
        // to Level2).
        Run("click Play");
        Run(Wave);
        Run(Wave);
        Assert.Equal("Level2", Scene);
        Assert.Equal(2, Points.Level);
        Assert.True(Points.Wert > 1800);
        Engine.Start("Level7");
        Run(Wave);
        Assert.Equal("Win", Scene);
        Practice(1);
        Run(Wave);
        Assert.Equal("Congratulation. You did it.", GameObject.Find("Welcome").GetComponent<Text>().text);
    }

    [Fact]
    public void TheScoreCountsDownToLoseAndHintsShowOnce()
    {
        Run("click Play");
        Run(Wave);
        Assert.NotNull(GameObject.Find("Tut1"));
        int points = Points.Wert;
        // The score drops by one each second, so 2 s take it to points - 2; at 1 point, Lose
        // follows within 1.1 s.
        Run("wait 2");
        Assert.Equal(points - 2, Points.Wert);
        Assert.Equal("Score: " + (points - 2), GameObject.Find("ScoreAnzeige").GetComponent<Text>().text);
        Points.Wert = 1;
        Run("wait 1.1");
        Assert.Equal("Lose", Scene);
        Assert.Equal("Value: 1000   Level: 1", GameObject.Find("Level").GetComponent<Text>().text);
        Run(Escape);
        Run("click Play", "wait 0.1");
        Assert.Null(GameObject.Find("Tut1"));
    }

    [Fact]
    public void HighscoresKeepTheBestAndUnlockLevels()
    {
        Run("click Play");
        Run(Wave);
        Run(Wave);
        // Losing in Level2 saves "2 " with the best score; a stored 5000 is later replaced by the
        // higher MaxScore of 6000.
        Points.Wert = 1;
        Run("wait 1.1");
        Run(Escape);
        Assert.Equal("2 " + Points.MaxScore, File.ReadAllText(Highscores));
        Assert.Equal("New Highscore", GameObject.Find("New Highscore").GetComponent<Text>().text);
        Run("click Practice");
        Assert.NotNull(GameObject.Find("Lev2"));
        Assert.Null(GameObject.Find("Lev3"));
        File.WriteAllText(Highscores, "3 5000");
        Points.MaxScore = 6000;
        SceneManager.LoadScene("Welcome");
        Run("wait 0.1");
        Assert.Equal("3 6000", File.ReadAllText(Highscores));
        Assert.Equal("", GameObject.Find("New Highscore").GetComponent<Text>().text);
    }

    [Fact]
    public void PracticePlaysOneLevelUntilEscape()
    {
        Practice(3);
        Assert.Equal("Level3", Scene);
        Assert.Null(GameObject.Find("ScoreAnzeige"));
        Assert.NotNull(GameObject.Find("Exit"));
        Points.Wert = 0;
        Run("wait 1.1");
        Assert.Equal("Level3", Scene);
        Run(Escape);
        Assert.Equal("Welcome", Scene);
    }

    [Fact]
    public void TheWebsiteButtonOpensThePage()
    {
        // The stub OpenURL only prints, so capturing console output shows the click.
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        Run("click Website");
        Assert.Contains("OpenURL https://example.com/wave", output.ToString());
    }

    [Fact]
    public void TheLevelEditorPlacesOneBallPerPressOnceSphereIsChosen()
    {
        // Each press, not each held frame, places one ball once Sphere is chosen; the template is
        // outside the scene, so only placed balls count.
        Run("click Level Editor", "wait 0.1", "press Return", "wait 0.1", "release Return", "wait 0.1");
        Assert.Empty(Object.FindObjectsOfType<SphereScript>());
        Run("click Sphere");
        Assert.Equal(0.7f, GameObject.Find("Sphere").GetComponent<Button>().colors.normalColor.r);
        Assert.Equal(1, GameObject.Find("Cube").GetComponent<Button>().colors.normalColor.r);
        Run("press Return", "wait 0.1", "release Return", "wait 0.1", "press Return", "wait 0.1");
        SphereScript[] balls = Object.FindObjectsOfType<SphereScript>();
        Assert.Equal(2, balls.Length);
        Assert.Equal(new Vector3(200, 15, 245), balls[1].transform.position);
        Assert.Null(balls[1].GetComponent<Rigidbody>());
    }
}
