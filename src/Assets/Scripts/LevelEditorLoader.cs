/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class LevelEditorLoader : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
