/*
 * Moves the cursor object with WASD or the arrow keys at 1000 units per second and keeps x between
 * 50 and 1130 and z between 20 and 470.
 */
using UnityEngine;

public class Cursor : MonoBehaviour {
	
	void Update () {
        float time = Time.deltaTime;
	    if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            // Translate moves along the object's local axes by default, and multiplying by
            // deltaTime makes the speed per second rather than per frame.
            transform.Translate(Vector3.right * 1000 * time);
            // A clamp also sets y to 15, but only when it fires.
            if (transform.position.x > 1130)
                transform.position = new Vector3(1130, 15, transform.position.z);
        }
        if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Translate(Vector3.left * 1000 * time);
            if (transform.position.x < 50)
                transform.position = new Vector3(50, 15, transform.position.z);
        }
        if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
        {
            transform.Translate(Vector3.forward * 1000 * time);
            if (transform.position.z > 470)
                transform.position = new Vector3(transform.position.x, 15, 470);
        }
        if(Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
        {
            transform.Translate(Vector3.back * 1000 * time);
            if (transform.position.z < 20)
                transform.position = new Vector3(transform.position.x, 15, 20);
        }
	}
}
