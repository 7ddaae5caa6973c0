/*
 * Fades PanelBlack in over the current view and then loads the Videos scene. Awake makes the panel
 * fully clear, a click moves it onto the view and starts the fade, and Update raises its alpha
 * each frame. When leaving Splash, the button first saves a ShowSplash flag and the music's
 * playback time, which Videos.Exit and Splash.Awake read back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonTrophy : MonoBehaviour {

	private Splash splashClass; 

	private GameObject panelBlack;	
	private bool showPanelBlack = false;
	
	void Awake()
	{
		GameObject bg =   GameObject.Find("Background");		
		splashClass = bg.GetComponent<Splash>();		
		panelBlack = GameObject.Find("PanelBlack");		
		panelBlack.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
	}
	
	void Update () 
	{
		if(showPanelBlack)
		{			
			Color newColor = panelBlack.GetComponent<Renderer>().material.color;
			newColor.a = newColor.a + 0.03f;
			if (newColor.a > 1)
			{
				newColor.a = 1;

				if(SceneManager.GetActiveScene().name == "Splash")
				{
					PlayerPrefs.SetString("ShowSplash", "true");
					PlayerPrefs.SetFloat("TimeMusic", splashClass.HoraMusic());					
				}

				SceneManager.LoadScene("Videos");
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

		if (SceneManager.GetActiveScene().name == "Splash")
		{
			panelBlack.transform.position = new Vector3(0,0, 0);
		}
		else
		{
			CameraScript cameraPrincipalScript = Camera.main.GetComponent<CameraScript>(); 
			// Outside Splash, the panel is placed at the x that the main camera's CameraScript
			// gives, not at 0.
			panelBlack.transform.position = new Vector3(cameraPrincipalScript.PosXCenterTela, 0f, 0f);
		}
	}
}
