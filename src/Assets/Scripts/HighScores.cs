/*
 * Reads the saved best level and score from a text file in the persistent data folder and compares
 * them with the live values on the persistent Score object. It writes back any value that
 * improved, removes the level-select buttons above the best level, and shows both totals.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class HighScores : MonoBehaviour {

	void Start () {
        string text;
        int LevelMax = 0;
        int Score = 0;

        // Creates the folder, and on a first run seeds the file with "0 0", so that run reads as
        // level 0 and score 0.
        Directory.CreateDirectory(Application.persistentDataPath + "/Wave/");
        if (!File.Exists(Application.persistentDataPath + "/Wave/Highscores.txt"))
            File.WriteAllText(Application.persistentDataPath + "/Wave/Highscores.txt", "0 0");
        text = File.ReadAllText(Application.persistentDataPath + "/Wave/Highscores.txt");

        LevelMax = int.Parse(text.Split(" ".ToCharArray())[0]);
        Score = int.Parse(text.Split(" ".ToCharArray())[1]);

        // The three branches cover both values improved (which also shows the New Highscore
        // label), only the score improved, and only the level improved. Each branch rewrites the
        // whole file as "level score". For example, with the file at "3 2000", Level 5 and
        // MaxScore 1500, only the third branch runs and the file becomes "5 2000".
        if (GameObject.Find("Score").GetComponent<Score>().MaxScore > Score & GameObject.Find("Score").GetComponent<Score>().Level > LevelMax)
        {
            GameObject.Find("New Highscore").GetComponent<Text>().text = "New Highscore";
            LevelMax = GameObject.Find("Score").GetComponent<Score>().Level;
            Score = GameObject.Find("Score").GetComponent<Score>().MaxScore;
            File.WriteAllText(Application.persistentDataPath + "/Wave/Highscores.txt", GameObject.Find("Score").GetComponent<Score>().Level.ToString() + " " + GameObject.Find("Score").GetComponent<Score>().MaxScore.ToString());
        }

        if (GameObject.Find("Score").GetComponent<Score>().MaxScore > Score & GameObject.Find("Score").GetComponent<Score>().Level <= LevelMax)
        {
            Score = GameObject.Find("Score").GetComponent<Score>().MaxScore;
            File.WriteAllText(Application.persistentDataPath + "/Wave/Highscores.txt", LevelMax.ToString() + " " + GameObject.Find("Score").GetComponent<Score>().MaxScore.ToString());
        }

        if (GameObject.Find("Score").GetComponent<Score>().MaxScore <= Score & GameObject.Find("Score").GetComponent<Score>().Level > LevelMax)
        {
            LevelMax = GameObject.Find("Score").GetComponent<Score>().Level;
            File.WriteAllText(Application.persistentDataPath + "/Wave/Highscores.txt", GameObject.Find("Score").GetComponent<Score>().Level.ToString() + " " + Score.ToString());
        }

        
        // LevN survives only if LevelMax is at least N; LevelMax 3 keeps Lev1 to Lev3. These
        // lookups must come before the panel is deactivated, because GameObject.Find does not
        // return inactive objects.
        if(LevelMax < 7)
            Destroy(GameObject.Find("Lev7"));
        if (LevelMax < 6)
            Destroy(GameObject.Find("Lev6"));
        if (LevelMax < 5)
            Destroy(GameObject.Find("Lev5"));
        if (LevelMax < 4)
            Destroy(GameObject.Find("Lev4"));
        if (LevelMax < 3)
            Destroy(GameObject.Find("Lev3"));
        if (LevelMax < 2)
            Destroy(GameObject.Find("Lev2"));
        if (LevelMax < 1)
            Destroy(GameObject.Find("Lev1"));
        GameObject.Find("Level Auswahl").SetActive(false);

        GameObject.Find("Highscores").GetComponent<Text>().text = "Max Score: " + Score.ToString() + "    Max Level: " + LevelMax.ToString();
    }
}
