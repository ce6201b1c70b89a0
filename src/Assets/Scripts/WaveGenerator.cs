using UnityEngine;
using UnityEngine.SceneManagement;

public class WaveGenerator : MonoBehaviour {
    public Transform Welle;
    public Vector3[] Positionen;
    public float StartSpeed;
    private bool Clicked = false;

    void Update () {
        if(Input.GetKey(KeyCode.KeypadEnter) || Input.GetKey(KeyCode.Return) || Input.GetKey(KeyCode.Mouse0))
        {
            if (!Clicked)
            {
                Clicked = true;
                StartSpeed = Time.timeSinceLevelLoad;
            }
        }
        else
        {
            if(Clicked)
            {
                Clicked = false;
                System.Array.Resize<Vector3>(ref Positionen, Positionen.Length + 1);
                Positionen[Positionen.Length - 1] = GameObject.Find("Cursor").transform.position;
                SpawnWave(Time.timeSinceLevelLoad - StartSpeed);
                if (GameObject.Find("Score") && SceneManager.GetActiveScene().name != "Tutorial")
                    GameObject.Find("Score").GetComponent<Score>().Wert -= 100;
            }
        }
	}

    void SpawnWave(float Speed)
    {
        GameObject Sphere = Instantiate(Welle.gameObject);
        Sphere.transform.position = Positionen[Positionen.Length - 1];
        Sphere.GetComponent<ParticleSystem>().startSpeed = Speed * 10;
        Sphere.GetComponent<ParticleSystem>().startLifetime = Speed * 15;
    }
}
