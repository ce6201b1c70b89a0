/*
 * Persistent object holding the current score (Wert), the reached level, the best score and flags
 * for which tutorial hints were seen. Update tracks the best score, refreshes the labels, and
 * loads Lose once the score reaches zero outside practice and the tutorial. A coroutine takes one
 * point per second, and each scene load restarts it and clears hints that were already seen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Score : MonoBehaviour {
    public int Wert;
    public int Level = 1;
    public int MaxScore = 0;
    public bool Level1shown = false;
    public bool Level4shown = false;
    public bool Level5shown = false;
    public bool Level6shown = false;
    public bool FinishedTutorial = false;

	void Start () {
        Screen.lockCursor = true;
        // If an object named Score is found, this one is destroyed; Destroy is deferred, so the
        // lines below still run.
        if (GameObject.Find("Score"))
        {
            Destroy(gameObject);
        }
        name = "Score";
        DontDestroyOnLoad(gameObject);
    }
	
	void Update () {
        if (Wert > MaxScore)
            MaxScore = Wert;
        if(GameObject.Find("ScoreAnzeige"))
            GameObject.Find("ScoreAnzeige").GetComponent<Text>().text = "Score: " + Wert.ToString();
        // Practice mode and the Tutorial never cause a loss, and the scene-name check keeps Lose
        // from being reloaded every frame.
        if(Wert <= 0 && !GameObject.Find("Practice Mode") && SceneManager.GetActiveScene().name != "Tutorial")
        {
            if(GameObject.Find("Level"))
            {
                GameObject.Find("Level").GetComponent<Text>().text = "Value: " + MaxScore.ToString() + "   Level: " + Level.ToString();
            }
            if(SceneManager.GetActiveScene().name != "Lose")
                SceneManager.LoadScene("Lose");
        }
        else
        {
            if (GameObject.Find("Level"))
            {
                GameObject.Find("Level").GetComponent<Text>().text = "Value: " + MaxScore.ToString() + "   Level: " + Level.ToString();
            }
        }
    }

    /// <summary>
    /// Each run waits one second, then starts a fresh copy of itself, so the chain continues until
    /// StopAllCoroutines ends it.
    /// </summary>
    IEnumerator Timer()
    {
        yield return new WaitForSeconds(1);
        if(SceneManager.GetActiveScene().name != "Lose" && SceneManager.GetActiveScene().name != "Welcome" && SceneManager.GetActiveScene().name != "Tutorial")
            Wert -= 1;
        StartCoroutine(Timer());
    }

    void OnLevelWasLoaded(int level)
    {
        if (!GameObject.Find("Practice Mode"))
            Destroy(GameObject.Find("Exit"));

        // Stopping first keeps each scene load from adding another chain, which would take more
        // than one point per second.
        StopAllCoroutines();
        StartCoroutine(Timer());

        if (SceneManager.GetActiveScene().name == "Tutorial")
            FinishedTutorial = true;

        // On the first visit to level 1, 4, 5 or 6 the hint objects stay and the flag is set; on
        // later visits they are destroyed. Level 1's flag is not set while in the Tutorial scene.
        switch (Level)
        {
            case 1:
                if (Level1shown)
                {
                    Destroy(GameObject.Find("Tut1"));
                }
                if (SceneManager.GetActiveScene().name != "Tutorial")
                    Level1shown = true;
                break;
            case 4:
                if (Level4shown)
                {
                    Destroy(GameObject.Find("Tut1"));
                }
                Level4shown = true;
                break;
            case 5:
                if (Level5shown)
                {
                    Destroy(GameObject.Find("Tut1"));
                    Destroy(GameObject.Find("Tut2"));
                }
                Level5shown = true;
                break;
            case 6:
                if (Level6shown)
                {
                    Destroy(GameObject.Find("Tut1"));
                }
                Level6shown = true;
                break;
        }
        
        // Loading Level1 always starts a fresh run at 1000 points and level 1.
        if (SceneManager.GetActiveScene().name == "Level1")
        {
            Wert = 1000;
            Level = 1;
        }
    }
}
