/*
 * Turns each press and release of Enter or the left mouse button into a wave at the cursor. The
 * hold time sets the wave's speed and lifetime, and outside the Tutorial each wave costs 100
 * points.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WaveGenerator : MonoBehaviour {
    public Transform Welle;
    public Vector3[] Positionen;
    public float StartTime;
    private bool Clicked = false;

    void Update () {
        if(Input.GetKey(KeyCode.KeypadEnter) || Input.GetKey(KeyCode.Return) || Input.GetKey(KeyCode.Mouse0))
        {
            if (!Clicked)
            {
                Clicked = true;
                StartTime = Time.timeSinceLevelLoad;
            }
        }
        else
        {
            // The wave spawns on release, when the hold time is known. The cursor position is
            // added to the end of Positionen, and SpawnWave reads it from there.
            if(Clicked)
            {
                Clicked = false;
                System.Array.Resize(ref Positionen, Positionen.Length + 1);
                Positionen[Positionen.Length - 1] = GameObject.Find("Cursor").transform.position;
                SpawnWave(Time.timeSinceLevelLoad - StartTime);
                if (GameObject.Find("Score") && SceneManager.GetActiveScene().name != "Tutorial")
                    GameObject.Find("Score").GetComponent<Score>().Wert -= 100;
            }
        }
	}

    void SpawnWave(float HoldTime)
    {
        GameObject Wave = Instantiate(Welle.gameObject);
        Wave.transform.position = Positionen[Positionen.Length - 1];
        // For example, holding for 2 seconds gives startSpeed 20 and startLifetime 30.
        Wave.GetComponent<ParticleSystem>().startSpeed = HoldTime * 10;
        Wave.GetComponent<ParticleSystem>().startLifetime = HoldTime * 15;
    }
}
