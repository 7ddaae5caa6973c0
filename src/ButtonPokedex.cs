/*
 * Fades a panel in when this object is clicked, then loads the Pokedex scene. The click plays any
 * attached sound, positions the panel and sets a flag that Update reads each frame to raise the
 * panel's alpha. When called from Splash, it saves a splash flag and the current music time to
 * PlayerPrefs before loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonPokedex : MonoBehaviour {

	Splash splashClass;

	GameObject panelBlack;
	bool showPanelBlack;

	void Awake(){
		GameObject background = GameObject.Find("Background");
		splashClass = background.GetComponent<Splash>();

		panelBlack = GameObject.Find("PanelBlack");
		// The panel starts fully transparent.
		panelBlack.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);

	}

	void Update(){
		if (showPanelBlack) {

			Color cor = panelBlack.GetComponent<Renderer>().material.color;
			// At 0.03 per frame, alpha passes 1 after about 34 frames.
			cor.a = cor.a + 0.03f;

			if(cor.a > 1){
				cor.a = 1;

				if (SceneManager.GetActiveScene().name == "Splash") {
					PlayerPrefs.SetString("ShowSplash", "true");
					PlayerPrefs.SetFloat("TimeMusic", splashClass.HoraMusic());
				}
				SceneManager.LoadScene ("Pokedex");
			}

			panelBlack.GetComponent<Renderer>().material.color = cor;
		}
	}

	void OnMouseDown(){

		AudioSource som = GetComponent<AudioSource>();
		if(som != null){
			som.Play();
		}

		showPanelBlack = true;
		if (SceneManager.GetActiveScene().name == "Splash") {

			panelBlack.transform.position = new Vector3 (0, 0, 0);
			

		} else {
			CameraScript script = Camera.main.GetComponent<CameraScript>();
			// Outside Splash, the panel is centred on the camera's X position.
			panelBlack.transform.position = new Vector3 (script.PosXCenterTela, 0, 0);
		}

	}

}
