/*
 * A menu button that fades PanelBlack in over the screen and then starts Gameplay; a click starts
 * the fade, and each Update moves it on until the scene changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonStart : MonoBehaviour {

	private GameObject panelBlack;	
	private bool showPanelBlack = false;
	
	// Use this for initialization
	void Start () {
		panelBlack = GameObject.Find("PanelBlack");
	}
	
	// Update is called once per frame
	void Update () {
		if(showPanelBlack)
		{	
			Color newColor = panelBlack.GetComponent<Renderer>().material.color;
			newColor.a = newColor.a + 0.03f;
			// At 0.03 per frame, a fully clear panel passes 1 after 34 frames; the VIDEOEGG and
			// ShowSplash keys are then cleared before Gameplay loads.
			if (newColor.a > 1)
			{
				newColor.a = 1;
				PlayerPrefs.DeleteKey("VIDEOEGG");
				PlayerPrefs.DeleteKey("ShowSplash");
				SceneManager.LoadScene("Gameplay");
			}	

			panelBlack.GetComponent<Renderer>().material.color = newColor;
		}
	}

	private void OnMouseDown()
	{
		AudioSource som = GetComponent<AudioSource>();
        if (som != null)
        {
            som.Play();
        }			
        showPanelBlack = true;	
		panelBlack.transform.position = new Vector3(0,0, 0);
	}
}
