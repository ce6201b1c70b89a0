/*
 * Practice keeps this object alive across scene loads and loads the chosen level. Escape returns
 * to Welcome, where an active practice object shows a congratulation message and destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PracticeMode : MonoBehaviour {
    private bool Active;

    public void Practice(string Level)
    {
        Active = true;
        DontDestroyOnLoad(gameObject);
        SceneManager.LoadScene(Level);
    }

	void Start () {
		
	}
	
	void Update () {
	   if(Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Welcome");
        }
	}

    void OnLevelWasLoaded(int level)
    {
        // In every scene except Welcome it destroys the ScoreAnzeige display. Active is set only
        // by Practice.
        if (SceneManager.GetActiveScene().name != "Welcome")
            Destroy(GameObject.Find("ScoreAnzeige"));
        else if (Active)
        {
            GameObject.Find("Welcome").GetComponent<Text>().text = "Congratulation. You did it.";
            Destroy(gameObject);
        }
    }
}
