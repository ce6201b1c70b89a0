/*
 * Each frame the ball is pushed outward by any expanding wave ring it touches and pulled toward
 * every active black hole. It is reset when it falls below y 5. Resetting destroys every particle
 * system, takes 500 points and zeroes the ball's velocity and spin.
 */
using UnityEngine;

public class SphereScript : MonoBehaviour {
    public Vector3 Startpunkt = Vector3.zero;

    void Start () {
        Startpunkt = transform.position;
	}

    public void Zuruecksetzen()
    {
        ParticleSystem[] Particles = FindObjectsOfType<ParticleSystem>();
        for (int i = 0; i < Particles.Length; i++)
            Destroy(Particles[i].gameObject);

        if(GameObject.Find("Score"))
            GameObject.Find("Score").GetComponent<Score>().Wert -= 500;

        transform.position = Startpunkt;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
    }
	
    void Update() {
        ParticleSystem[] Particles = FindObjectsOfType<ParticleSystem>();
        for (int i = 0; i < Particles.Length; i++)
        {
            Vector3 Partikel = Particles[i].gameObject.transform.position;
            // A wave front lies time × startSpeed from its origin, and the ball counts as hit
            // while its distance lies within 5 of that radius, measured to the ball's x and z at
            // height 1. For example, speed 20 after 2 seconds gives radius 40 and a hit between 35
            // and 45.
            if (Mathf.Abs(Vector3.Distance(Partikel, new Vector3(transform.position.x, 1, transform.position.z)) - Particles[i].time * Particles[i].startSpeed) < 5)
            {
                Vector3 Normale = new Vector3(transform.position.x - Partikel.x, 0, transform.position.z - Partikel.z);
                // This is the horizontal unit direction away from the origin, times five times
                // startSpeed, and it is applied as an impulse on every frame the ball stays inside
                // the band.
                Normale = (Normale / Mathf.Sqrt(Normale.x * Normale.x + Normale.z * Normale.z)) * Particles[i].startSpeed * 5;

                gameObject.GetComponent<Rigidbody>().AddForce(Normale, ForceMode.Impulse);
            }
        }

        Black_Hole[] Hole = FindObjectsOfType<Black_Hole>();
        for (int i = 0; i < Hole.Length; i++)
        {
            if (Hole[i].SuckStrength > 0)
            {
                // The pull is SuckStrength times the horizontal offset, divided by 1000 ×
                // 1.2^(distance/200). At distance 200 that is offset × SuckStrength / 1200.
                Vector3 Force = Hole[i].SuckStrength * new Vector3(Hole[i].gameObject.transform.position.x - transform.position.x, 0, Hole[i].gameObject.transform.position.z - transform.position.z) / (Mathf.Pow(1.2f, Vector3.Distance(transform.position, Hole[i].gameObject.transform.position) / 200) * 1000);
                gameObject.GetComponent<Rigidbody>().AddForce(Force, ForceMode.Impulse);
                Debug.Log(Force.x + ", " + Force.y + ", " + Force.z);
            }
        }

        if(transform.position.y < 5)
        {
            Zuruecksetzen();
        }
    }
}
