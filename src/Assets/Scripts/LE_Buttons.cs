/*
 * Type button in the level editor. On click it writes ObjectChosen into LE_Data.Type, sets the
 * normal and highlighted colors of every LE_TypeButton to white, and then tints itself light blue.
 */
using UnityEngine;
using UnityEngine.UI;

public class LE_Buttons : MonoBehaviour {
    public string ObjectChosen = "Sphere";

	void Start () {
		
	}
	
	void Update () {
		
	}

    public void ButtonClick()
    {
        GameObject.Find("LE_Data").GetComponent<LE_Data>().Type = ObjectChosen;
        for (int i = 0; i < GameObject.FindGameObjectsWithTag("LE_TypeButton").Length; i++)
        {
            Debug.Log("Test2");
            ColorBlock cb = GameObject.FindGameObjectsWithTag("LE_TypeButton")[i].GetComponent<Button>().colors;
            cb.normalColor = new Color(1, 1, 1);
            cb.highlightedColor = new Color(1, 1, 1);
            GameObject.FindGameObjectsWithTag("LE_TypeButton")[i].GetComponent<Button>().colors = cb;
        }

        // This runs after the reset loop so that the loop's white does not overwrite this button's
        // tint.
        ColorBlock color = gameObject.GetComponent<Button>().colors;
        color.normalColor = new Color(0.7f, 0.7f, 1);
        color.highlightedColor = color.normalColor;
        gameObject.GetComponent<Button>().colors = color;
    }
}
