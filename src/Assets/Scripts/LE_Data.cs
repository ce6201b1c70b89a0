/*
 * Holds the level editor's chosen type, and places a copy of Ball at the Cursor when Enter or the
 * left mouse button is pressed and the type is "Sphere".
 */
using UnityEngine;

public class LE_Data : MonoBehaviour {
    public Transform Ball;
    public string Type = string.Empty;
    private bool PlaceOld = false;

	void Start () {
		
	}
	
	void Update () {
		if(Input.GetKey(KeyCode.Return) | Input.GetKey(KeyCode.KeypadEnter) | Input.GetKey(KeyCode.Mouse0))
        {
            // PlaceOld makes placement fire once per press, because holding the key keeps it true
            // until the key is released.
            if(!PlaceOld && Type != string.Empty)
            {
                switch (Type)
                {
                    case "Sphere":
                        Transform B = Instantiate(Ball, GameObject.Find("Cursor").transform.position, new Quaternion(0, 0, 0, 0));
                        // Removing the Rigidbody keeps the placed ball where it was put.
                        Destroy(B.gameObject.GetComponent<Rigidbody>());
                        break;
                }
            }
            PlaceOld = true;
        }
        else
        {
            PlaceOld = false;
        }
	}
}
