/*
 * Uses the same fade-to-black as the back button, but once the panel is opaque it only calls
 * ExitHome on the Pokedex object, and does nothing else when none is found.
 */
using UnityEngine;

public class ButtonHome : MonoBehaviour {

	GameObject panelBlack;
	bool showPanelBlack;

	void Start () {
		panelBlack = GameObject.Find ("PanelBlack");
		panelBlack.GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
	}

	void Update(){
		if (showPanelBlack) {
			Color color = panelBlack.GetComponent<Renderer> ().material.color;
			color.a += 0.03f;
			if (color.a > 1) {
				color.a = 1;
				GameObject pokedex = GameObject.Find ("Pokedex");
				if (pokedex != null) {
					Pokedex pokedexClass = pokedex.GetComponent<Pokedex> ();
					pokedexClass.ExitHome ();
				}
				showPanelBlack = false;
			}
			panelBlack.GetComponent<Renderer> ().material.color = color;
		}
	}
		
	void OnMouseDown () {
		if (GetComponent<Renderer> ().material.color.r != 1)
			return;
		
		// Moving the panel to the origin puts it over the screen before its alpha starts rising.
		panelBlack.transform.position = new Vector3 (0, 0, 0);
		showPanelBlack = true;
		AppodealAdsController.instance.hideBanner ();
	}
}
