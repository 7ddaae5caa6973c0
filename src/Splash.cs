/*
 * Runs the title screen. Awake finds the scene objects and picks a day or night background from
 * the clock. It resumes the music from a time saved by ButtonTrophy or ButtonPokedex, logs the saved
 * egg and type counts, and keeps the screen awake. Update then spins the effect sprite and pulses
 * the title and play button in opposite directions between two scales. HoraMusic exposes the
 * music's current position.
 */
using System;
using UnityEngine;

public class Splash : MonoBehaviour {

	#region Objetos na tela
		private GameObject effect;
		private GameObject pokemonLogo;
		private GameObject titulo;
		private GameObject buttonPlay;
	#endregion

	#region Sprites
		[SerializeField]
		private Sprite backgroundDay;
		[SerializeField]
		private Sprite backgroundNight;
	#endregion

	#region Variaveis para a animação
		/// <summary>
		/// Degrees subtracted from the effect's z rotation every frame, so the effect turns
		/// steadily in the negative direction.
		/// </summary>
		private float velEffect = 0.05f;
		private float angleEffect;

		private float velocidadeLogo = 0.01f;
		private float angleMax = 1.5f;
		private float angle = 0;

		/// <summary>
		/// The title's x scale bounces between these limits, with both axes changing by
		/// velocidadeTitulo per frame. One sweep from 0.48 to 0.52 therefore takes about 400
		/// frames.
		/// </summary>
		private float scaleMax = 0.52f;
		private float scaleMin = 0.48f;
		
		private float velocidadeTitulo = 0.0001f;

		private float distanceYPklogo = 0.05f;
		private float posYPklogoIni;	
		private float fatorYLogo = 0.001f;

		private bool movendoEsquerda = true;
		private bool maximize = true;
	#endregion

	private AudioSource som;	

	// Use this for initialization
	void Awake () 
	{						
		effect = GameObject.Find("Effect");
		pokemonLogo = GameObject.Find("PokemonLogo");
		titulo = GameObject.Find("Titulo");
		buttonPlay = GameObject.Find("ButtonPlay");
		
		ChooseBackground();

		som = GetComponent<AudioSource>();
        if (som != null)
        {
			// GetFloat returns 0 when no time was saved, so a fresh start plays from the
			// beginning. A saved time is deleted after use, so the next visit starts over.
			float tempo = PlayerPrefs.GetFloat("TimeMusic");

			som.time = tempo;
            som.Play();

			if (tempo > 0)
			{
				PlayerPrefs.DeleteKey("TimeMusic");
			}
        }

		Debug.Log("========================================================");
		
		Debug.Log("Total Ovos Abertos = " + PlayerPrefs.GetInt("TOTALPKM"));
		Debug.Log("Pokemons Comuns = " + PlayerPrefs.GetFloat("Comuns"));
		Debug.Log("Pokemons Médios = " + PlayerPrefs.GetFloat("Médios"));
		Debug.Log("Pokemons Raros = " + PlayerPrefs.GetFloat("Raros"));
		Debug.Log("Pokemons Muito Raros = " + PlayerPrefs.GetFloat("Muito Raros"));
		Debug.Log("Pokemons Especiais = " + PlayerPrefs.GetFloat("Especiais"));		
		
		Debug.Log("========================================================");

		Debug.Log("Qtde tipo Ever = " + PlayerPrefs.GetFloat("QTDEver"));
		Debug.Log("Qtde tipo Water = " + PlayerPrefs.GetFloat("QTDWater"));
		Debug.Log("Qtde tipo Leaf = " + PlayerPrefs.GetFloat("QTDLeaf"));
		Debug.Log("Qtde tipo Dusk = " + PlayerPrefs.GetFloat("QTDDusk"));
		Debug.Log("Qtde tipo Moon = " + PlayerPrefs.GetFloat("QTDMoon"));
		Debug.Log("Qtde tipo Fire = " + PlayerPrefs.GetFloat("QTDFire"));
		Debug.Log("Qtde tipo Shiny = " + PlayerPrefs.GetFloat("QTDShiny"));
		Debug.Log("Qtde tipo Thunder = " + PlayerPrefs.GetFloat("QTDThunder"));
		Debug.Log("Qtde tipo Sun = " + PlayerPrefs.GetFloat("QTDSun"));
		Debug.Log("Qtde tipo Dawn = " + PlayerPrefs.GetFloat("QTDDawn"));		

		Debug.Log("========================================================");
		
		// Stops the device screen from dimming or sleeping.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public void ChooseBackground()
	{
		SpriteRenderer imageBG = GetComponent<SpriteRenderer>();

		DateTime now = DateTime.Now;

		// Day runs from hour 6 up to, but not including, hour 20 of local time. For example, 19:59
		// gives the day sprite with the effect fully opaque, while 20:00 gives night with the
		// effect at alpha 100 of 255.
		if(now.Hour >= 6 && DateTime.Now.Hour < 20)
		{
			imageBG.sprite = backgroundDay;	
			effect.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
		}
		else
		{
			imageBG.sprite = backgroundNight;
			effect.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 100);
		}
	}
	
	// Update is called once per frame
	void Update () {

		//EFFECT
		angleEffect -= velEffect;					
		effect.transform.rotation = Quaternion.Euler(0, 0, angleEffect);	
		
		// The title grows while the play button shrinks by the same step, and the reverse. The
		// flag flips only when the title reaches a limit, so the button has no bounds of its own.
		if (maximize)
		{
			Vector3 scale = titulo.transform.localScale;
			if (scale.x < scaleMax)
			{
				titulo.transform.localScale = new Vector3(titulo.transform.localScale.x + velocidadeTitulo,
                                                titulo.transform.localScale.y + velocidadeTitulo);

				buttonPlay.transform.localScale = new Vector3(buttonPlay.transform.localScale.x - velocidadeTitulo,
                                                buttonPlay.transform.localScale.y - velocidadeTitulo);
			}
			else
			{						
				maximize = false;
			}
		}
		else
		{
			Vector3 scale = titulo.transform.localScale;
			if (scale.x > scaleMin)
			{
				titulo.transform.localScale = new Vector3(titulo.transform.localScale.x - velocidadeTitulo,
                                                titulo.transform.localScale.y - velocidadeTitulo);

				buttonPlay.transform.localScale = new Vector3(buttonPlay.transform.localScale.x + velocidadeTitulo,
                                                buttonPlay.transform.localScale.y + velocidadeTitulo);
			}
			else
			{
				maximize = true;
			}	
		}
	}

	/// <summary>
	/// Returns the music's current playback time in seconds; ButtonTrophy and ButtonPokedex save it
	/// so Splash can resume from that point.
	/// </summary>
	public float HoraMusic()
    {
        return som.time;
    }	
}
