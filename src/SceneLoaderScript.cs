using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loads the scene index set in the Inspector and fills a progress bar while it loads.
/// </summary>
public class SceneLoaderScript : MonoBehaviour
{
    AsyncOperation async;                           //Asynchronous loading

    /// <summary>
    /// Build index of the scene to load; it must exist in the build settings.
    /// </summary>
    [SerializeField] private int scene;

    private bool loadScene;

    public GameObject loadingPanel;
    public Image loadingImg;

    public AudioSource audioClip;

    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
	}

    public void LoadScene() //Loading scene
    {
        audioClip.Play();
        loadingPanel.SetActive(true);
        loadScene = true;
        StartCoroutine(LoadNewScene()); //asynchrouns
    }

     IEnumerator LoadNewScene() //Asynchronous loading
     {
        async = SceneManager.LoadSceneAsync(scene); //When scene is done loding, it changes

        while(!async.isDone) // when loading is done 
        {
            // Progress is divided by 0.9 because asynchronous loading stops reporting at 0.9 until
            // activation, so 0.45 fills half the bar.
            float progress = Mathf.Clamp01(async.progress / 0.9f); //to see the loading
            loadingImg.fillAmount = progress;
            yield return null;
        }
     }
}
