/*
 * Lets one panel of the current page be enlarged, spoken and shrunk back by successive taps. The
 * first tap saves the panel's size and position, pushes the page's other panels 200 units away,
 * centres this one and dims the buttons. Update then runs at most one of grow, shake and shrink
 * per frame, in that order. Shrinking to zero restores the page and buttons and may show an
 * interstitial ad.
 */
using UnityEngine;

public class Detail : MonoBehaviour {
	bool movendoEsquerda = true;

	float tempoVoice;
	float horaVoice;
	float velocidadeZoom = 0.01f;
	float velocidadeShake = 0.2f;
	float angle;
	float scaleMax;
	float sizeXOriginal;
	float sizeYOriginal;
	float posXOriginal;
	float posYOriginal;

	bool maximize;
	bool maximized;
	bool maximizing;
	bool minimize;
	bool shake;
	bool alreadySpeaked = false;

	GameObject[] paginas;
	int numPagina;
	AudioSource[] sons;
	GameObject buttonLeft;
	GameObject buttonRight;
	GameObject buttonBack;
	GameObject buttonHome;
	GameObject led;
	GameObject space;
	GameObject nomePokemon;
	Led ledClass;
	bool btLeftEnabled = false;
	bool btRightEnabled = false;

	void Awake(){
		paginas = GameObject.FindGameObjectsWithTag("Pagina");
		sons = GetComponents<AudioSource> ();
		buttonLeft = GameObject.Find ("ButtonLeft");
		buttonRight = GameObject.Find ("ButtonRight");
		buttonBack = GameObject.Find ("ButtonBack");
		buttonHome = GameObject.Find ("ButtonHome");
		led = GameObject.Find ("Led");
		ledClass = led.GetComponent<Led> ();
		space = GameObject.Find ("Space");
		nomePokemon = GameObject.Find ("Nomes");
	}

	void Update(){
		if (maximize) {
			Vector3 newSize = transform.localScale;
			// Grows by 0.01 per frame on each axis until x reaches scaleMax, which is 3.5 times
			// the original width; for a width of 1.0 that takes 250 frames.
			if (newSize.x < scaleMax) {
				transform.localScale = new Vector3 (transform.localScale.x + velocidadeZoom, transform.localScale.y + velocidadeZoom, transform.localScale.z + velocidadeZoom);
			} else {
				maximize = false;
				maximizing = false;
			}
		} else if (shake) {
				if (movendoEsquerda) {
					angle += velocidadeShake;
					// The angle swings between just above 3 and just below -2 degrees in steps of
					// 0.2.
					if (angle > 3f) {
						movendoEsquerda = false;
					}
				} else {
					angle -= velocidadeShake;
					if (angle < -2f) {
						movendoEsquerda = true;
					}
				}
				transform.rotation = Quaternion.Euler (0, 0, angle);

				// Shaking lasts for the clip length plus half a second from the tap, then the
				// rotation is reset to level.
				if (Time.time - horaVoice > tempoVoice + 0.5f) {
					shake = false;
					angle = 0;
					transform.rotation = Quaternion.Euler (0, 0, angle);
				}
		} else if (minimize) {
			Vector3 newSize = transform.localScale;
			// Shrinks by 0.02 per frame, twice the growing speed; the restore below runs once, on
			// the first frame the width is no longer above zero.
			if (newSize.x > 0) {
				transform.localScale = new Vector3 (transform.localScale.x - (velocidadeZoom * 2), transform.localScale.y - (velocidadeZoom * 2));
			} else {
				transform.localScale = new Vector3 (0, 0);
				minimize = false;
				ledClass.Piscar = false;
				buttonBack.GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 255);
				buttonHome.GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 255);
				nomePokemon.GetComponent<Renderer> ().sortingLayerName = "Default";
				// Pages hold 16 panels named Pokemon plus a number, 151 in all; page index 2
				// covers 33 to 48, and the last page stops at 151. The other panels move back by
				// the same 200 units they were pushed.
				int posInicial = (numPagina * 16) + 1;
				for (int i = posInicial; i < (posInicial + 16); i++) {
					if (i>151)
						break;				
					GameObject panel = GameObject.Find ("Pokemon" + i);
					if (panel.name != this.name) {
						panel.transform.position = new Vector3 (panel.transform.position.x - 200, panel.transform.position.y - 200, panel.transform.position.z - 200);
					} else {
						panel.transform.position = new Vector3 (posXOriginal, posYOriginal);
						panel.transform.localScale = new Vector3 (sizeXOriginal, sizeYOriginal);
					}
				}
				maximized = false;
				alreadySpeaked = false;
				// Only arrows that were bright before enlarging are made bright again.
				if(btLeftEnabled)
					buttonLeft.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
				if (btRightEnabled)
					buttonRight.GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 255);

				// The counter is raised on each enlargement. At 10 it is reset and an ad is shown;
				// otherwise the ad waits until TempoPokedex exceeds TempoExibirAdmob. In either
				// case the timer is cleared.
				if (PlayerPrefs.GetInt("OpenedPokedex") == 10) {
					PlayerPrefs.SetInt ("OpenedPokedex", 0);
					AppodealAdsController.instance.showInterstitial ();
					GameManager.instance.TempoPokedex = 0;
				} else if (GameManager.instance.TempoPokedex > GameManager.instance.TempoExibirAdmob) {
					AppodealAdsController.instance.showInterstitial ();
					GameManager.instance.TempoPokedex = 0;
				}
			}

		}
	}

	void OnMouseDown () {
		Color color = GetComponent<Renderer> ().material.color;

		// Para caso a imagem não estiver opaca ou não estiver na tela
		if (color.r != 1)
			return;

		// Caso já esteja maximizado quando clicar em uma imagem, fazer a imagem tremer
		if (maximized) {
			if (alreadySpeaked) {
				minimize = true;
			} else {
				// A second tap has no effect while the panel is still growing or while the
				// previous voice plus half a second is still running.
				if (!maximizing && Time.time - horaVoice > tempoVoice + 0.5f) {
					shake = true;
					horaVoice = Time.time;
					PlaySound (0);
					alreadySpeaked = true;
				}
			}
		} else {
			maximized = true;
			maximizing = true;
			sizeXOriginal = transform.localScale.x;
			sizeYOriginal = transform.localScale.y;
			posXOriginal = transform.position.x;
			posYOriginal = transform.position.y;
			btLeftEnabled = buttonLeft.GetComponent<Renderer> ().material.color.r == 1;
			btRightEnabled = buttonRight.GetComponent<Renderer> ().material.color.r == 1;

			scaleMax = sizeXOriginal * 3.5f;
			numPagina = GetNumeroPagina () - 1;
			int posInicial = (numPagina * 16) + 1;

			for (int i = posInicial; i < (posInicial + 16); i++) {
				if (i>151)
					break;
				
				GameObject panel = GameObject.Find ("Pokemon" + i);
				if (panel.name != this.name) {
					panel.transform.position = new Vector3 (panel.transform.position.x + 200, panel.transform.position.y + 200, panel.transform.position.z + 200);
				}

			}
			GameObject nomes = GameObject.Find ("Nomes");
			Nomes nomesClass = nomes.GetComponent <Nomes> ();
			nomesClass.ChooseName (this.name);
			nomePokemon.GetComponent<Renderer> ().sortingLayerName = "PanelBlack";
			transform.position = new Vector3 (0, 0.35f);
			maximize = true;
			buttonLeft.GetComponent<Renderer> ().material.color = new Color32(70, 70, 70, 255);
			buttonRight.GetComponent<Renderer> ().material.color = new Color32(70, 70, 70, 255);
			ledClass.Piscar = true;
			buttonBack.GetComponent<Renderer> ().material.color = new Color32(70, 70, 70, 255);
			buttonHome.GetComponent<Renderer> ().material.color = new Color32(70, 70, 70, 255);
			PlayerPrefs.SetInt("OpenedPokedex", PlayerPrefs.GetInt("OpenedPokedex") + 1);
		}
	}

	/// <summary>
	/// Returns the number of the Pagina-tagged object sitting at x 0, parsed from its name after
	/// the first six characters; when none is at x 0 it returns 0.
	/// </summary>
	int GetNumeroPagina(){
		string nome = "0";
		for (int i = 0; i < paginas.Length; i++) {
			if (paginas [i].transform.position.x == 0) {
				nome = paginas [i].name.Substring (6, paginas[i].name.Length - 6);
				break;
			}
		}
		return int.Parse (nome);
	}

	public void PlaySound(int index){
		if (sons [index] != null) {
			sons [index].Play ();
			tempoVoice = sons [index].clip.length;
		}
	}
}
