/*
 * Button handler that asks the Practice Mode object to load the scene named by this button's child
 * Text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Levelauswahl : MonoBehaviour {
    public void Waehlen()
    {
        GameObject.Find("Practice Mode").GetComponent<PracticeMode>().Practice(transform.FindChild("Text").GetComponent<Text>().text);
    }
}
