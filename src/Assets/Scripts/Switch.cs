/*
 * On start, and then every Zeit seconds, moves the object to Pos2 if it is exactly at Pos1 and
 * otherwise to Pos1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Switch : MonoBehaviour {
    public float Zeit;
    public Vector3 Pos1;
    public Vector3 Pos2;

	void Start () {
        StartCoroutine(SwitchTimer());
	}

    IEnumerator SwitchTimer()
    {
        if (transform.position == Pos1)
            transform.position = Pos2;
        else
            transform.position = Pos1;

        yield return new WaitForSeconds(Zeit);
        StartCoroutine(SwitchTimer());
    }
}
