/*
 * Destroys any ball within 25 units of the goal on both x and z, and loads the next scene once no
 * balls remain. Outside practice that scene is "Level" + Level, with 1000 points added and Level
 * recorded; practice returns to Welcome, and Level -1 loads Win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ziel : MonoBehaviour {
    public int Level = 0;

	void Start () {
		
	}
	
	void Update () {
        SphereScript[] Ball = FindObjectsOfType<SphereScript>();
        for (int i = 0; i < Ball.Length; i++)
        {
            if(Mathf.Abs(Ball[i].gameObject.transform.position.x - transform.position.x) < 25)
                if(Mathf.Abs(Ball[i].gameObject.transform.position.z - transform.position.z) < 25)
                    Destroy(Ball[i].gameObject);
        }

        // The array was filled before the Destroy calls above, and destroyed balls are still
        // counted, so the load happens on a later frame.
        if(Ball.Length == 0)
        {
            if (Level != -1)
            {
                SceneManager.LoadScene("Level" + Level);
                if (GameObject.Find("Score"))
                    if(!GameObject.Find("Practice Mode"))
                    {
                        GameObject.Find("Score").GetComponent<Score>().Wert += 1000;
                        GameObject.Find("Score").GetComponent<Score>().Level = Level;
                    }
                    else
                        SceneManager.LoadScene("Welcome");
            }
            else
            {
                SceneManager.LoadScene("Win");
            }
        }
	}
}
