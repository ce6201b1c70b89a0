/*
 * When a ball enters this trigger, moves it to the portal whose PortalID is one higher than this
 * cube's parent portal, placing it 11 units above that portal.
 */
using UnityEngine;

public class PortalCubeScript : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<SphereScript>())
        {
            int PortalID = transform.parent.gameObject.GetComponent<PortalParentScript>().PortalID;
            Debug.Log(PortalID);
            // Every portal is checked. If several have the next ID, the last match found wins; if
            // none has it, the ball stays where it is.
            for (int i = 0; i < FindObjectsOfType<PortalParentScript>().Length; i++)
            {
                if (FindObjectsOfType<PortalParentScript>()[i].PortalID == PortalID + 1)
                {
                    GameObject Target = FindObjectsOfType<PortalParentScript>()[i].gameObject;

                    other.gameObject.transform.position = Target.transform.position + new Vector3(0, 11, 0);
                }
            }
        }
    }
}
