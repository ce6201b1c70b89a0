/*
 * Spins a portal's two child cubes in opposite directions at 50 degrees per second and colors them
 * magenta and pale yellow. PortalID 0 and PortalID 1 get the two colors in swapped order.
 */
using UnityEngine;

public class PortalParentScript : MonoBehaviour {
    public int PortalID = 0;

	void Start () {
		
	}
	
	void Update () {
        // Any PortalID other than 0 or 1 gets no rotation or coloring. Reading Renderer.material
        // gives this object its own material instance, and the same color is assigned again every
        // frame.
        if(PortalID == 0) {
            gameObject.transform.FindChild("Cube").transform.Rotate(new Vector3(0, 50, 0) * Time.deltaTime);
            gameObject.transform.FindChild("Cube (1)").transform.Rotate(new Vector3(0, -50, 0) * Time.deltaTime);
            gameObject.transform.FindChild("Cube").GetComponent<Renderer>().material.color = new Color(1, 0, 1);
            gameObject.transform.FindChild("Cube (1)").GetComponent<Renderer>().material.color = new Color(1, 1, 0.5f);
        }
        else if(PortalID == 1) {
            gameObject.transform.FindChild("Cube").transform.Rotate(new Vector3(0, 50, 0) * Time.deltaTime);
            gameObject.transform.FindChild("Cube (1)").transform.Rotate(new Vector3(0, -50, 0) * Time.deltaTime);
            gameObject.transform.FindChild("Cube").GetComponent<Renderer>().material.color = new Color(1, 1, 0.5f);
            gameObject.transform.FindChild("Cube (1)").GetComponent<Renderer>().material.color = new Color(1, 0, 1);
        }
    }
}
