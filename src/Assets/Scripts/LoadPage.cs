/*
 * Opens the URL stored in Page with Application.OpenURL when Load is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadPage : MonoBehaviour {

    public string Page = string.Empty;

    public void Load()
    {
        Application.OpenURL(Page);
    }
}
