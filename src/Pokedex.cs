/*
 * Runs the Pokedex scene: fades PanelBlack out, picks a day or night background, and pages through
 * 16-entry pages, blacking out entries not marked "true" in PlayerPrefs. The same script sits on
 * the Pokedex object and on ButtonLeft and ButtonRight, so each runs Awake. The current page is
 * shared only through which Pagina object sits at x = 0, which GetNumeroPagina reads back.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pokedex : MonoBehaviour {

	ArrayList listaPokemons;
	int numPagina;
	int maxPagina;
	GameObject buttonLeft;
	GameObject buttonRight;
	GameObject[] paginas;

	AudioSource som;

	[SerializeField]private Sprite backgroundDay;
	[SerializeField]private Sprite backgroundNight;

	private GameObject panelBlack;
	private bool showPanelBlack = true;

	void Awake(){
		panelBlack = GameObject.Find("PanelBlack");
		panelBlack.transform.position = new Vector3(0, 0, 0);
		// ButtonLeft and ButtonRight carry this script too; only the Pokedex object fades the panel.
		showPanelBlack = name.Equals("Pokedex");

		ChooseBackground();

		listaPokemons = new ArrayList();

		paginas = GameObject.FindGameObjectsWithTag("Pagina");
		// Zero-based index of the last page; for example, 10 Pagina objects give 9.
		maxPagina = paginas.Length - 1;

		som = GetComponent<AudioSource>();

		// Keys "1" to "151" hold "true" for entries shown in colour. Numbers are kept as strings
		// to match the IndexOf lookup in SelecionaPagina.
		for(int i = 1; i <= 151; i++){
			if(PlayerPrefs.GetString(i.ToString()).Equals("true")){
				listaPokemons.Add(i.ToString());
			}
		}

		SelecionaPagina();

		buttonLeft = GameObject.Find("ButtonLeft");
		buttonRight = GameObject.Find("ButtonRight");

		// Page 0 is shown first, so the left button starts greyed; OnMouseDown ignores buttons
		// whose red channel isn't 1.
		buttonLeft.GetComponent<Renderer>().material.color = new Color32(70, 70, 70, 255);
	}

	void MakeFadeIn(){
		Color cor = panelBlack.GetComponent<Renderer>().material.color;

		// A fully transparent panel is treated as opaque so the fade starts from 1; at 0.03 per
		// frame it drops below 0 after about 34 frames.
		if(cor.a == 0){
			cor.a = 1;
		}

		cor.a = cor.a - 0.03f;

		if(cor.a < 0){
			cor.a = 0;
			showPanelBlack = false;
			panelBlack.transform.position = new Vector3(-30, 0, 0);

            AppodealAdsController.instance.showBanner();
            GameManager.instance.HoraInicioPokedex = Time.time;
		}

		panelBlack.GetComponent<Renderer>().material.color = cor;
	}

	//-------------------------------------------------ESCOLHE O FUNDO---------------------------------------
	public void ChooseBackground(){
	GameObject background = GameObject.Find("Background");
	SpriteRenderer image = background.GetComponent<SpriteRenderer>();

		System.DateTime currentTime = System.DateTime.Now;
		// Hours 6 through 19 use the day sprite: 19:59 is day, while 20:00 and 05:59 are night.
		if(currentTime.Hour >= 6 && System.DateTime.Now.Hour < 20){
			image.sprite = backgroundDay;

		}else{
			image.sprite = backgroundNight;
		}
	}
	//-------------------------------------------------GERENCIA ESTADOS DAS PAGINAS---------------------------------------
	private void SelecionaPagina(){

		for(int i = 0; i < paginas.Length; i++){
			// Drops a six-character prefix from the object name, leaving its 1-based page number,
			// compared with numPagina + 1. The shown page goes to the origin and the rest to x =
			// 10.
			string pagina = paginas[i].name.Substring(6, paginas[i].name.Length-6);
			if(pagina != (numPagina+1).ToString()){
				paginas[i].transform.position = new Vector3(10, 0, 0);
			}else{
				paginas[i].transform.position = new Vector3(0, 0, 0);

			}
		}

		// Page index 2, for example, covers entries 33 to 48; the last page stops at 151.
		int numeroPokemon = (numPagina * 16) + 1;

		for(int i = numeroPokemon; i < (numeroPokemon+16); i++){
			if(i>151) break; //se for maior que 151(limite de pokemons) entao nao faz mais nada
			if(listaPokemons.IndexOf(i.ToString()) == -1){
				GameObject pokemon = GameObject.Find("Pokemon"+i);
				pokemon.GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255); //deixa o pokemon preto
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if (showPanelBlack) {
			MakeFadeIn ();
			return;
		}
	}

	void OnMouseDown(){

		// Greyed buttons have red 70/255, so only white buttons react.
		if (GetComponent<Renderer> ().material.color.r != 1f) {
			return;
		}

		if (name.Equals ("ButtonRight")) {
			
			// Returns the visible page's 1-based number, which equals the next 0-based index: from
			// Pagina1 (index 0) it yields 1.
			numPagina = GetNumeroPagina();
			
			if (numPagina == maxPagina) {
				GetComponent<Renderer> ().material.color = new Color32 (70, 70, 70, 255);
			}

			buttonLeft.GetComponent<Renderer> ().material.color = new Color32 (255, 255, 255, 255);
			SelecionaPagina ();
		} else {

			// Minus 2 turns the 1-based number into the previous 0-based index: from Pagina3 it
			// gives 1.
			numPagina = GetNumeroPagina() - 2;

			if (numPagina == 0) {
				GetComponent<Renderer> ().material.color = new Color32 (70, 70, 70, 255);
			}

			buttonRight.GetComponent<Renderer> ().material.color = new Color32 (255, 255, 255, 255);
			SelecionaPagina ();
		}

		if (som != null) {
			som.Play();
		}
	}
		
	public void ExitBack(){

		if(som != null){
			som.Play();
		}

		// ShowSplash is "true" only when ButtonPokedex opened this scene from Splash; otherwise
		// return to Gameplay with ShowPanel set.
		if (PlayerPrefs.GetString("ShowSplash") != "true") {
            PlayerPrefs.SetString("ShowPanel", "true");
			SceneManager.LoadScene("Gameplay");
		} else {
			PlayerPrefs.DeleteKey("ShowSplash");
			SceneManager.LoadScene ("Splash");
		}
	}

	public void ExitHome(){
		if(som != null){
			som.Play();
		}

		PlayerPrefs.DeleteKey("ShowSplash");

		SceneManager.LoadScene ("Splash");
	}

	private int GetNumeroPagina(){
		string pagina = "0";

		for(int i = 0; i < paginas.Length; i++){
			// x = 0 marks the visible page; if no page is there, the result is 0.
			if(paginas[i].transform.position.x == 0){
				pagina = paginas[i].name.Substring(6, paginas[i].name.Length-6);
				break;
			}
		}
		return int.Parse(pagina);
	}
}
