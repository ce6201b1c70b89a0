/*
 * Pulses the object's scale between OldScale and 1.2 times OldScale while SuckStrength is
 * positive, and sends any ball with a SphereScript that enters its trigger back to its start
 * point.
 */
using UnityEngine;

public class Black_Hole : MonoBehaviour {

    public int SuckStrength;
    private bool Growing = true;
    private float OldScale = 150f;

	void Update () {
        if(SuckStrength > 0)
        {
            if (Growing)
                gameObject.transform.localScale *= 1f + 0.3f * Time.deltaTime;
            else
                gameObject.transform.localScale *= 1f - 0.3f * Time.deltaTime;

            // The direction flips once the x scale leaves the band from 150 to 180, for example.
            if (gameObject.transform.localScale.x > OldScale * 1.2f | gameObject.transform.localScale.x < OldScale)
                Growing = !Growing;
        }
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<SphereScript>())
            other.gameObject.GetComponent<SphereScript>().Zuruecksetzen();
    }
}
