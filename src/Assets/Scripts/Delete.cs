/*
 * Destroys its object once the level time since Start is greater than its particle system's
 * startLifetime.
 */
using UnityEngine;

public class Delete : MonoBehaviour {
    private float Startzeit;

	void Start () {
        Startzeit = Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () {
	    if(Time.timeSinceLevelLoad - Startzeit > GetComponent<ParticleSystem>().startLifetime)
            Destroy(gameObject);
	}
}
