/*
 * Runs the egg-hatching screen: the big egg swings and cracks on each click, then hatches into a
 * creature that is revealed, recorded in PlayerPrefs and copied as a small figure onto one of ten
 * small eggs. Awake caches scene objects and picks the mode (normal stage, bonus stage from the
 * saved video count, or a golden stage that needs one click per stage number), and Update runs a
 * fade-in first, then either the stage panel or the swing, open and star timers each frame. Clicks
 * go through CheckEggClick, which moves through three phases: crack, reveal and dismiss. The click
 * count, the Time.time stamps (0 means idle), sorting layer names and the panel's x position are
 * the shared state that sequences these steps.
 */
using UnityEngine;

using UnityEngine.SceneManagement;



public class BigEgg : MonoBehaviour

{

	/// <summary>
	/// Current tilt in degrees; Update turns it into both the Z rotation and a sideways shift of
	/// the egg.
	/// </summary>
	private float angle;

	/// <summary>
	/// Degrees added per frame while swinging; a rare hatch ramps it up, and the dismiss phase
	/// resets it to velocidadePadrao.
	/// </summary>
	private float velocidade = 3;

	/// <summary>
	/// Baseline swing speed; MovimentaEgg compares velocidade against it to play the rare-hatch
	/// sound only on the first frame of the ramp.
	/// </summary>
	private float velocidadePadrao = 3;

	/// <summary>
	/// The hora* fields hold Time.time stamps and are 0 when idle; tempoEfeito is overwritten by
	/// PlayVoice, qtdeEggs is the number of hatches that clears a normal stage, and tempoPanelFase
	/// is how long PlayClick waits after the panel appears.
	/// </summary>
	private float qtdeMovs, tempoEfeito = 1.8f, tempoBlack = 1, horaEfeito, horaOpenEgg, sizeXoriginal, sizeYoriginal, angleEffect, velEffect = 0.05f, qtdeEggs = 10, horaStar, tempoPanelStage = 1, tempoStar = 2,

		tempoStarGolden = 1, tempoPanelFase = 1.5f;

	/// <summary>
	/// moveEgg blocks new clicks until a swing ends; abrir is a one-frame signal from OpenEgg's
	/// timer to its hatch step; isBlack marks that the creature is still shown as a silhouette;
	/// escolherPokemon makes only the first click of a cycle choose the creature.
	/// </summary>
	private bool moveEgg, abrir, movendoEsquerda = true, isBlack = true, escolherPokemon = true, movSpecial, showPanelBlack = true;

	/// <summary>
	/// Stage number; in a golden stage it is also the total clicks needed.
	/// </summary>
	private int numeroFase = 1;

	public int NumeroFase { get => numeroFase; set => numeroFase = value; }

	/// <summary>
	/// Audio arrays are indexed by position: sons 0 = click, 1 = hatch, 2 = rare swing; vozes by
	/// creature number minus one.
	/// </summary>
	private AudioSource[] sons, vozes, somFolhas;

	private Renderer renderer;

	private SpriteRenderer spRenderer;

	private GameObject effect, pokemon, panel, pokemonPai, folhas;

	/// <summary>
	/// Component on the big creature object; it chooses the creature and carries the rare flags.
	/// </summary>
	private Pokemon pokemonBigClass;

	/// <summary>
	/// Last star lit by ShowStar(true), used to rotate through Star1, Star2 and Star3.
	/// </summary>
	private string lastStar = string.Empty;

	/// <summary>
	/// The ten small eggs, looked up once by name; eggAux is the one the hatch loop is currently
	/// checking.
	/// </summary>
	private GameObject egg01, egg02, egg03, egg04, egg05, egg06, egg07, egg08, egg09, egg10, eggAux;





	/// <summary>
	/// Crack sprites for the normal and golden eggs, assigned in the Inspector.
	/// </summary>
	[SerializeField]

	private Sprite imageCrashing1, imageCrashing2, imageCrashing3, goldenEgg, goldenCrashing1, goldenCrashing2, goldenCrashing3;

	/// <summary>
	/// Plain egg sprite captured in Awake before any golden swap, so it can be restored later.
	/// </summary>
	private Sprite imageEgg;



	/// <summary>
	/// qtdeClicks counts clicks on the current egg, eggsOpened counts hatches in this stage, and
	/// numVideo is the saved bonus counter read in Awake.
	/// </summary>
	private int qtdeClicks, eggsOpened, numVideo;



	private CameraScript cameraClass;


	private GameObject background;

	private Background backgroundClass;



	private GameObject stageNumber1, stageNumber2, stageNumber3, stageNumber4;

	private StageNumbers stageNumbers1Class, stageNumbers2Class, stageNumbers3Class, stageNumbers4Class;



	private GameObject buttonPlay, buttonPokedex, buttonTrophies, bigEgg, panelBlack, nomePokemon;

	private Nomes nomesClass;



	// Fase dos ovos dourados

	private bool faseGolden;

	/// <summary>
	/// Set by DefineLayoutFaseGolden; switches Update to the golden swing routines and changes
	/// click and star handling.
	/// </summary>
	public bool FaseGolden { get => faseGolden; set => faseGolden = value; }



	/// <summary>
	/// Leaf stage 1 to 5, derived from the remaining golden clicks in AtualizaContadorClicks.
	/// </summary>
	public float EtapaFolhas { get => etapaFolhas; set => etapaFolhas = value; }

	public int QtdeClicks { get => qtdeClicks;}

	/// <summary>
	/// While the panel is visible, Update calls PlayClick each frame as long as this is true;
	/// PlayClick clears it.
	/// </summary>
	public bool Restart { get => restart; set => restart = value; }

	/// <summary>
	/// Click counts where the golden egg changes crack sprite (Etapa3 first, then Etapa2, then
	/// Etapa1), plus the total that opens it.
	/// </summary>
	private float qtdeClicksGoldenEtapa1, qtdeClicksGoldenEtapa2, qtdeClicksGoldenEtapa3, qtdeClicksGoldenTotal;

	private bool restart, stageBonus, testando;

	/// <summary>
	/// Starts at leaf stage 1 until the first golden counter update.
	/// </summary>
	private float etapaFolhas = 1;





	/// <summary>
	/// The order matters here: imageEgg and the original scale are read from the renderer before
	/// DefineLayoutFaseGolden can swap in the golden sprite, and stageBonus and numeroFase must be
	/// set before that call.
	/// </summary>
	private void Awake()

	{

		AppodealAdsController.instance.Init();



		// Test mode speeds up swings and timers and, later, mutes all sounds.
		if (testando)

		{

			velocidade = 30;

			velocidadePadrao = 30;

			tempoEfeito = 0.1f;

			tempoBlack = 0.1f;

			qtdeEggs = 10;

			qtdeClicks = 3;

			tempoEfeito = 0.1f;

		}



		// Define posicao da camera

		cameraClass = Camera.main.GetComponent<CameraScript>();



		// Define o Panel invisivel

		panelBlack = GameObject.Find("PanelBlack");

		// The black overlay starts fully opaque; MakeFadeOut then fades it out over the first
		// frames.
		Color c = panelBlack.GetComponent<Renderer>().material.color;

		c.a = 1;

		panelBlack.GetComponent<Renderer>().material.color = c;



		// Define o som do Egg

		sons = GetComponents<AudioSource>();

		renderer = GetComponent<Renderer>();

		spRenderer = GetComponent<SpriteRenderer>();



		// Objeto de efeito ao aparecer o pokemon

		effect = GameObject.FindGameObjectWithTag("Effect");

		pokemon = GameObject.FindGameObjectWithTag("Pokemon");

		pokemonBigClass = pokemon.GetComponent<Pokemon>();



		// Objeto do background

		background = GameObject.FindGameObjectWithTag("Background");

		backgroundClass = background.GetComponent<Background>();



		// Definindo  o objeto PAI dos pokemons

		pokemonPai = GameObject.Find("Pokemons");





		// Definicao dos numeros que exibem o stage

		stageNumber1 = GameObject.Find("StageNumber1");

		stageNumbers1Class = stageNumber1.GetComponent<StageNumbers>();



		stageNumber2 = GameObject.Find("StageNumber2");

		stageNumbers2Class = stageNumber2.GetComponent<StageNumbers>();



		stageNumber3 = GameObject.Find("StageNumber3");

		stageNumbers3Class = stageNumber3.GetComponent<StageNumbers>();



		stageNumber4 = GameObject.Find("StageNumber4");

		stageNumbers4Class = stageNumber4.GetComponent<StageNumbers>();





		// Definicao menu

		buttonPlay = GameObject.Find("ButtonPlay");

		buttonPokedex = GameObject.Find("ButtonPokedex");

		buttonTrophies = GameObject.Find("ButtonTrophies");

		bigEgg = GameObject.Find("BigEgg");

		panel = GameObject.Find("Panel");

		nomePokemon = GameObject.Find("Nomes");

		nomesClass = nomePokemon.GetComponent<Nomes>();



		vozes = pokemon.GetComponents<AudioSource>();

		imageEgg = spRenderer.sprite;

		// Original scale, restored after the hatch grow-pulse in OpenEgg and when leaving golden
		// mode.
		sizeXoriginal = transform.localScale.x;

		sizeYoriginal = transform.localScale.y;



		egg01 = GameObject.Find("Egg01");

		egg02 = GameObject.Find("Egg02");

		egg03 = GameObject.Find("Egg03");

		egg04 = GameObject.Find("Egg04");

		egg05 = GameObject.Find("Egg05");

		egg06 = GameObject.Find("Egg06");

		egg07 = GameObject.Find("Egg07");

		egg08 = GameObject.Find("Egg08");

		egg09 = GameObject.Find("Egg09");

		egg10 = GameObject.Find("Egg10");



		// Starting X positions, which ReposicionaTudo restores before each new stage; Egg02 and
		// Egg09 are reset to x 0 instead.
		posEgg01Ini = egg01.transform.position.x;

		posEgg03Ini = egg03.transform.position.x;

		posEgg04Ini = egg04.transform.position.x;

		posEgg05Ini = egg05.transform.position.x;

		posEgg06Ini = egg06.transform.position.x;

		posEgg07Ini = egg07.transform.position.x;

		posEgg08Ini = egg08.transform.position.x;

		posEgg10Ini = egg10.transform.position.x;



		GameObject star = GameObject.Find("Star1");

		posStar1Ini = star.transform.position.x;



		star = GameObject.Find("Star2");

		posStar2Ini = star.transform.position.x;



		star = GameObject.Find("Star3");

		posStar3Ini = star.transform.position.x;



		star = GameObject.Find("Star4");

		posStar4Ini = star.transform.position.x;



		star = GameObject.Find("Star5");

		posStar5Ini = star.transform.position.x;



		star = GameObject.Find("Star6");

		posStar6Ini = star.transform.position.x;





		folhas = GameObject.Find("Folhas");

		somFolhas = folhas.GetComponents<AudioSource>();



		// Bonus mode is on only for saved counter values 5, 15, 30, 50 or 100; any other value,
		// including a missing key that reads as 0, gives a normal stage.
		numVideo = PlayerPrefs.GetInt("VIDEOEGG");

		stageBonus = (numVideo != 0) && (numVideo == 5 || numVideo == 15 || numVideo == 30 || numVideo == 50 || numVideo == 100);



		// Pega numero da fase no banco de dados

		if (PlayerPrefs.GetInt("NumeroFase") > 0)

			numeroFase = PlayerPrefs.GetInt("NumeroFase");



		if (stageBonus)

		{

			// A bonus stage is fixed at stage 100 and hides all small eggs; 15, 30 and 50 force a
			// rare creature, and 100 forces a very rare one and, through DefineLayoutFaseGolden,
			// also a golden egg.
			numeroFase = 100;



			egg01.SetActive(false);

			egg02.SetActive(false);

			egg03.SetActive(false);

			egg04.SetActive(false);

			egg05.SetActive(false);

			egg06.SetActive(false);

			egg07.SetActive(false);

			egg08.SetActive(false);

			egg09.SetActive(false);

			egg10.SetActive(false);



			if (numVideo == 15 || numVideo == 30 || numVideo == 50)

			{

				pokemonBigClass.EhRaro = true;

			}



			if (numVideo == 100)

			{

				pokemonBigClass.EhMuitoRaro = true;

			}

		}


        DefineLayoutFaseGolden();

        // The second audio source on the play button is the golden-stage sound; PlayClick uses the
        // same index.
        if (faseGolden)

        {

            AudioSource[] sonsPlay = buttonPlay.GetComponents<AudioSource>();

            if (sonsPlay[1] != null)

            {

                sonsPlay[1].Play();

            }

        }

    }

    #region Others

    /// <summary>
    /// After a scene reload with the ShowPanel flag set, the stage panel is shown again in backing
    /// mode (no sound, no save), and the flag is removed so it happens once.
    /// </summary>
    void Start()

	{

		if (PlayerPrefs.GetString("ShowPanel") == "true")

		{

			ShowPanelStage(true, true);

			PlayerPrefs.DeleteKey("ShowPanel");

		}

		else

		{

			backgroundClass.ChooseBackground();

		}

	}

	/// <summary>
	/// Switches the egg grid between two vertical layouts depending on whether a banner is showing:
	/// with a banner, rows sit at 1.62, -0.77 and -3.16; without one, at 1.31, -1.38 and -4.08.
	/// Eggs 01 to 03 are not moved.
	/// </summary>
	private void DimensionaTela()

	{

        if (AppodealAdsController.instance.BannerVisible)

        {

            // Egg04's Y acts as the marker for the layout in use, so the shift is applied once and
            // not on every frame.
            if (egg04.transform.position.y != 1.62f)
            {
                egg04.transform.position = new Vector3(egg04.transform.position.x, 1.62f);
                egg05.transform.position = new Vector3(egg05.transform.position.x, 1.62f);

                egg06.transform.position = new Vector3(egg06.transform.position.x, -0.77f);
                egg07.transform.position = new Vector3(egg07.transform.position.x, -0.77f);

                egg08.transform.position = new Vector3(egg08.transform.position.x, -3.16f);
                egg09.transform.position = new Vector3(egg09.transform.position.x, -3.16f);
                egg10.transform.position = new Vector3(egg10.transform.position.x, -3.16f);

                // The big egg is raised by 0.43 only while the panel is hidden; the panel layout
                // keeps it at 0.
                if (!PanelVisible()) bigEgg.transform.position = new Vector3(bigEgg.transform.position.x, 0.43f);
                else bigEgg.transform.position = new Vector3(bigEgg.transform.position.x, 0);

                pokemon.transform.position = new Vector3(pokemon.transform.position.x, 0.43f);
                nomePokemon.transform.position = new Vector3(nomePokemon.transform.position.x, -1.97f);

                // Hatched small creatures follow their row by exact Y match, e.g. one at 1.31
                // moves to 1.62.
                GameObject[] pokemonsEgg = GameObject.FindGameObjectsWithTag("PokemonSmall");
                for (int i = 0; i < pokemonsEgg.Length; i++)
                {
                    if (pokemonsEgg[i].transform.position.y == 1.31f)
                    {
                        pokemonsEgg[i].transform.position = new Vector3(pokemonsEgg[i].transform.position.x, 1.62f);
                    }
                    else if (pokemonsEgg[i].transform.position.y == -1.38f)
                    {
                        pokemonsEgg[i].transform.position = new Vector3(pokemonsEgg[i].transform.position.x, -0.77f);
                    }
                    else if (pokemonsEgg[i].transform.position.y == -4.08f)
                    {
                        pokemonsEgg[i].transform.position = new Vector3(pokemonsEgg[i].transform.position.x, -3.16f);
                    }
                }
            }
            else
            {
                // Covers the panel closing while the banner layout is already in place: the big
                // egg still needs to be raised from 0.
                if (bigEgg.transform.position.y == 0 && !PanelVisible()) bigEgg.transform.position = new Vector3(bigEgg.transform.position.x, 0.43f);
            }
        }
        else if (bigEgg.transform.position.y != 0)
        {
			// Without a banner, this runs only while the big egg is off 0, which is the marker
			// that the banner layout is still applied.
			egg04.transform.position = new Vector3(egg04.transform.position.x, 1.31f);
			egg05.transform.position = new Vector3(egg05.transform.position.x, 1.31f);

			egg06.transform.position = new Vector3(egg06.transform.position.x, -1.38f);
			egg07.transform.position = new Vector3(egg07.transform.position.x, -1.38f);

			egg08.transform.position = new Vector3(egg08.transform.position.x, -4.08f);
			egg09.transform.position = new Vector3(egg09.transform.position.x, -4.08f);
			egg10.transform.position = new Vector3(egg10.transform.position.x, -4.08f);

			bigEgg.transform.position = new Vector3(bigEgg.transform.position.x, 0);

			pokemon.transform.position = new Vector3(pokemon.transform.position.x, 0);
			nomePokemon.transform.position = new Vector3(nomePokemon.transform.position.x, -2.63f);

			GameObject[] pokemonsEgg = GameObject.FindGameObjectsWithTag("PokemonSmall");
			for (int i = 0; i < pokemonsEgg.Length; i++)
			{
				if (pokemonsEgg[i].transform.position.y == 1.62f)
				{
					pokemonsEgg[i].transform.position = new Vector3(pokemonsEgg[i].transform.position.x, 1.31f);
				}
				else if (pokemonsEgg[i].transform.position.y == -0.77f)
				{
					pokemonsEgg[i].transform.position = new Vector3(pokemonsEgg[i].transform.position.x, -1.38f);
				}
				else if (pokemonsEgg[i].transform.position.y == -3.16f)
				{
					pokemonsEgg[i].transform.position = new Vector3(pokemonsEgg[i].transform.position.x, -4.08f);
				}
			}
		}
	}

    #endregion Others



    /// <summary>
    /// Fades the black overlay by 0.03 alpha per frame, so from 1 it goes below 0 on the 34th call;
    /// then it is clamped, parked at x -30 and the game start time is recorded.
    /// </summary>
    private void MakeFadeOut()

	{

		// Kept at the camera centre while fading so it covers the view even if the camera has
		// moved.
		panelBlack.transform.position = new Vector3(cameraClass.PosXCenterTela, 0, 0);

		Color c = panelBlack.GetComponent<Renderer>().material.color;

		c.a -= 0.03f;

		if (c.a < 0)

		{

			c.a = 0;

			showPanelBlack = false;

			panelBlack.transform.position = new Vector3(-30, 0, 0);



			GameManager.instance.HoraInicioJogo = Time.time;



            // Banners appear only in normal play; the panel, bonus and golden stages hide them,
            // and a bonus stage also deactivates the ad controller object found by that name.
            if (!PanelVisible() && !stageBonus && !faseGolden)

            {

                AppodealAdsController.instance.showBanner();

            }

            else

            {

                AppodealAdsController.instance.hideBanner();



                if (stageBonus)

                {

					GameObject appController = GameObject.Find("AppodealAdsController");

					if (appController != null)

					{

						appController.SetActive(false);

                    }

                }

            }

        }



        // Written back on every call, including the final clamped value of 0.
        panelBlack.GetComponent<Renderer>().material.color = c;

	}







    /// <summary>
    /// Each frame: no game logic runs until the fade finishes; the layout is then adjusted; while
    /// the panel is up only the button pulse and a pending restart run; otherwise the egg swings,
    /// opens, rotates and the star timer runs.
    /// </summary>
    private void Update()

	{

		if (showPanelBlack)

		{

			MakeFadeOut();

			return;

		}



		DimensionaTela();



		if (PanelVisible())

		{

			MakeZoomButtonPokedex();

			if (restart)

				PlayClick();



			return;

		}



		if (!faseGolden)

		{

			MovimentaEgg();

		}

		else

		{

			// Golden clicks that hit a crack checkpoint or the total use the wide ±20° swing, and
			// all other clicks use the short, fast one.
			if (qtdeClicks == qtdeClicksGoldenEtapa3 || qtdeClicks == qtdeClicksGoldenEtapa2 || qtdeClicks == qtdeClicksGoldenEtapa1 || qtdeClicks == qtdeClicksGoldenTotal)

			{

				MovimentaGoldenEgg2();

			}

			else

			{

				MovimentaGoldenEgg1();

			}

		}



		OpenEgg();



		transform.rotation = Quaternion.Euler(0, 0, angle);



		// Sideways shift is angle / 50, opposite to the tilt: at angle 20 the egg sits 0.4 left of
		// the camera centre.
		if (moveEgg)

			transform.position = new Vector3((angle / 50) * -1 + cameraClass.PosXCenterTela, transform.position.y, transform.position.z);

		else

			transform.position = new Vector3(cameraClass.PosXCenterTela, transform.position.y, transform.position.z);



		// The burst effect spins only while it is on the Effect layer, i.e. between the reveal and
		// dismiss click phases.
		if (effect.GetComponent<Renderer>().sortingLayerName == "Effect")

		{

			angleEffect -= velEffect;

			effect.transform.rotation = Quaternion.Euler(0, 0, angleEffect);

		}



		// A lit star turns off after 2 s, or after 1 s in golden mode.
		if (horaStar > 0)

		{

			float tempoStarAux = tempoStar;

			if (faseGolden) tempoStarAux = tempoStarGolden;



			if (Time.time - horaStar > tempoStarAux)

				ShowStar(false);

		}

	}



	/// <summary>
	/// Swings the normal egg between ±20° and counts each exact return to 0 in qtdeMovs. With speed
	/// 3 a click starts at 3, so steps stay whole multiples of 3 and hit 0 exactly. Clicks 1 to 3
	/// show the crack sprites and end the swing after 3 or 4 zero crossings; click 4 triggers the
	/// opening.
	/// </summary>
	private void MovimentaEgg()

	{

		if (moveEgg)

		{

			if (qtdeClicks == 1)

				spRenderer.sprite = imageCrashing1;

			else if (qtdeClicks == 2)

				spRenderer.sprite = imageCrashing2;

			else if (qtdeClicks == 3)

				spRenderer.sprite = imageCrashing3;



			if (movendoEsquerda)

			{

				angle += velocidade;

				if (angle > 20) movendoEsquerda = false;

			}

			else

			{

				angle -= velocidade;

				if (angle < -20) movendoEsquerda = true;

			}



			if (angle == 0)

				qtdeMovs++;



			if (qtdeMovs > 2)

			{

				// Recomputed each frame; once OpenEgg's timer starts (horaOpenEgg non-zero), it
				// turns false and the ramp stops.
				movSpecial = (qtdeClicks == 4 && pokemonBigClass.EhRaro && horaOpenEgg == 0);



				// Click 1 stops after 3 zero crossings, while clicks 2 and 3 need 4.
				bool terminou = qtdeClicks == 1 || qtdeClicks == 2 && qtdeMovs > 3 || qtdeClicks == 3 && qtdeMovs > 3;



				if (!movSpecial)

				{

					// Click 4 on a normal creature swings through 7 crossings before opening.
					terminou = terminou || (qtdeClicks == 4 && qtdeMovs > 6 && horaOpenEgg == 0);

				}

				else

				{

					// A rare creature on click 4 speeds up by 0.05 per frame from 3 to 15, about
					// 240 frames, and the sound starts from 0.25 s only on the first frame of that
					// ramp.
					if (velocidade == velocidadePadrao)

					{

						PlaySound(2, 0.25f);

					}



					velocidade += 0.05f;

					terminou = velocidade >= 15;

				}



				if (terminou)

				{

					// Click 4 keeps moveEgg on, so clicks stay blocked until OpenEgg's 0.15 s grow
					// pulse ends.
					if (qtdeClicks != 4) moveEgg = false;



					if (qtdeClicks == 4 || movSpecial)

					{

						horaOpenEgg = Time.time;

						movSpecial = false;

					}

				}

			}

		}

	}



	/// <summary>
	/// Short, fast golden swing for clicks between checkpoints: twice the speed within ±8°. After a
	/// click the angle goes 6, 12 (flip), 6, 0 (crossing 1) and so on, and the swing stops at the
	/// 4th crossing.
	/// </summary>
	private void MovimentaGoldenEgg1()

	{

		if (moveEgg)

		{

			if (qtdeClicks == qtdeClicksGoldenEtapa3)

				spRenderer.sprite = goldenCrashing1;

			else if (qtdeClicks == qtdeClicksGoldenEtapa2)

				spRenderer.sprite = goldenCrashing2;

			else if (qtdeClicks == qtdeClicksGoldenEtapa1)

				spRenderer.sprite = goldenCrashing3;



			if (movendoEsquerda)

			{

				angle += velocidade * 2;

				if (angle > 8) movendoEsquerda = false;

			}

			else

			{

				angle -= velocidade * 2;

				if (angle < -8) movendoEsquerda = true;

			}



			if (angle == 0)

				qtdeMovs++;



			if (qtdeMovs > 2)

			{

				movSpecial = (qtdeClicks == qtdeClicksGoldenTotal && pokemonBigClass.EhRaro && horaOpenEgg == 0);



				// Unlike the normal egg, every ordinary golden click ends after 4 zero crossings.
				bool terminou = qtdeMovs > 3;



				if (!movSpecial)

				{

					terminou = terminou || (qtdeClicks == qtdeClicksGoldenTotal && qtdeMovs > 6 && horaOpenEgg == 0);

				}

				else

				{

					if (velocidade == velocidadePadrao)

					{

						PlaySound(2, 0.25f);

					}



					velocidade += 0.05f;

					terminou = velocidade >= 15;

				}



				if (terminou)

				{

					if (qtdeClicks != qtdeClicksGoldenTotal) moveEgg = false;



					if (qtdeClicks == qtdeClicksGoldenTotal || movSpecial)

					{

						horaOpenEgg = Time.time;

						movSpecial = false;

					}

				}

			}

		}

	}



	/// <summary>
	/// Wide golden swing used at the checkpoint click counts; it mirrors MovimentaEgg, with the
	/// golden thresholds in place of clicks 1 to 4, and adds a leaves sound.
	/// </summary>
	private void MovimentaGoldenEgg2()

	{

		if (moveEgg)

		{

			if (qtdeClicks == qtdeClicksGoldenEtapa3)

				spRenderer.sprite = goldenCrashing1;

			else if (qtdeClicks == qtdeClicksGoldenEtapa2)

				spRenderer.sprite = goldenCrashing2;

			else if (qtdeClicks == qtdeClicksGoldenEtapa1)

				spRenderer.sprite = goldenCrashing3;



			if (movendoEsquerda)

			{

				angle += velocidade;

				if (angle > 20) movendoEsquerda = false;

			}

			else

			{

				angle -= velocidade;

				if (angle < -20) movendoEsquerda = true;

			}



			if (angle == 0)

				qtdeMovs++;



			if (qtdeMovs > 2)

			{

				movSpecial = (qtdeClicks == qtdeClicksGoldenTotal && pokemonBigClass.EhRaro && horaOpenEgg == 0);



				// With stage 100, click 25 stops after 3 crossings, clicks 50 and 75 after 4, and
				// click 100 opens the egg.
				bool terminou = qtdeClicks == qtdeClicksGoldenEtapa3 || qtdeClicks == qtdeClicksGoldenEtapa2 && qtdeMovs > 3 || qtdeClicks == qtdeClicksGoldenEtapa1 && qtdeMovs > 3;



				if (!movSpecial)

				{

					terminou = terminou || (qtdeClicks == qtdeClicksGoldenTotal && qtdeMovs > 6 && horaOpenEgg == 0);

				}

				else

				{

					if (velocidade == velocidadePadrao)

					{

						PlaySound(2, 0.25f);

					}



					velocidade += 0.05f;

					terminou = velocidade >= 15;

				}



				if (terminou)

				{

					if (qtdeClicks != qtdeClicksGoldenTotal) moveEgg = false;



					if (qtdeClicks == qtdeClicksGoldenTotal || movSpecial)

					{

						horaOpenEgg = Time.time;

						movSpecial = false;

					}

				}

			}



			// While the swing is still before its first crossing, the leaves sound starts on
			// checkpoint clicks other than the final one, unless it is already playing.
			if (qtdeClicks != numeroFase && qtdeMovs == 0 && !somFolhas[0].isPlaying)

				PlayFolhas(0);

		}

	}



	/// <summary>
	/// Pulse limits for the panel buttons; the play button steps twice as fast, 0.0002 per frame,
	/// so 0.65 to 0.69 takes 200 frames.
	/// </summary>
	float scaleMaxBtPlay = 0.69f;

	float scaleMinBtPlay = 0.65f;

	float scaleMaxBtPokedex = 0.5f;

	float scaleMinBtPokedex = 0.488f;

	float velocidadeZoomButton = 0.0001f;



	bool maximizeButtonPlay, maximizeButtonPokedex;



	/// <summary>
	/// Pulses the panel buttons each frame: Pokedex between 0.488 and 0.5 while Trophies changes by
	/// the same step in the opposite direction, and the play button between 0.65 and 0.69. Each
	/// flag flips when its limit is passed.
	/// </summary>
	private void MakeZoomButtonPokedex()

	{

		if (maximizeButtonPokedex)

		{

			if (buttonPokedex.transform.localScale.x < scaleMaxBtPokedex)

			{

				buttonPokedex.transform.localScale = new Vector3(buttonPokedex.transform.localScale.x + velocidadeZoomButton, buttonPokedex.transform.localScale.y + velocidadeZoomButton);

				buttonTrophies.transform.localScale = new Vector3(buttonTrophies.transform.localScale.x - velocidadeZoomButton, buttonTrophies.transform.localScale.y - velocidadeZoomButton);

			}

			else

			{

				maximizeButtonPokedex = false;

			}

		}

		else

		{

			if (buttonPokedex.transform.localScale.x > scaleMinBtPokedex)

			{

				buttonPokedex.transform.localScale = new Vector3(buttonPokedex.transform.localScale.x - velocidadeZoomButton, buttonPokedex.transform.localScale.y - velocidadeZoomButton);

				buttonTrophies.transform.localScale = new Vector3(buttonTrophies.transform.localScale.x + velocidadeZoomButton, buttonTrophies.transform.localScale.y + velocidadeZoomButton);

			}

			else

			{

				maximizeButtonPokedex = true;

			}

		}



		if (maximizeButtonPlay)

		{

			if (buttonPlay.transform.localScale.x < scaleMaxBtPlay)

			{

				buttonPlay.transform.localScale = new Vector3(buttonPlay.transform.localScale.x + velocidadeZoomButton * 2, buttonPlay.transform.localScale.y + velocidadeZoomButton * 2);

			}

			else

			{

				maximizeButtonPlay = false;

			}

		}

		else

		{

			if (buttonPlay.transform.localScale.x > scaleMinBtPlay)

			{

				buttonPlay.transform.localScale = new Vector3(buttonPlay.transform.localScale.x - velocidadeZoomButton * 2, buttonPlay.transform.localScale.y - velocidadeZoomButton * 2);

			}

			else

			{

				maximizeButtonPlay = true;

			}

		}

	}



	#region Touches



	/// <summary>
	/// Unity calls this when the pointer presses on this object's collider.
	/// </summary>
	private void OnMouseDown()

	{

		CheckEggClick();

	}



	/// <summary>
	/// Runs each frame. During a 0.15 s window after the last swing, the egg grows 0.01 per frame,
	/// then snaps back and hatches. The hatch step moves the egg off the Egg layer so later clicks
	/// go to the reveal phases, shows the creature as a black silhouette, and places a small copy
	/// on a free small egg.
	/// </summary>
	private void OpenEgg()

	{

		if (horaOpenEgg > 0)

		{

			transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y + 0.01f, transform.localScale.z);

			if (Time.time - horaOpenEgg > 0.15)

			{

				horaOpenEgg = 0;

				abrir = true;

				transform.localScale = new Vector3(sizeXoriginal, sizeYoriginal, transform.localScale.z);

				angle = 0;

				moveEgg = false;

			}

		}



		if (abrir)

		{

			PlaySound(1);



			// Layer 0 takes the egg off "Egg"; CheckEggClick's first branch needs that layer, so
			// this stops further cracking.
			renderer.sortingLayerID = 0;

			horaEfeito = Time.time;



			pokemon.GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);



			// Small copies from earlier hatches go back to full white, while the new big creature
			// starts black.
			GameObject[] eggsSmall = GameObject.FindGameObjectsWithTag("PokemonSmall");

			foreach (GameObject egg in eggsSmall)

				egg.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);



			pokemon.GetComponent<Renderer>().sortingLayerName = "Pokemon";



			// The plain egg sprite is restored here even in golden mode.
			spRenderer.sprite = imageEgg;



			eggsOpened++;

			isBlack = true;







			if (!stageBonus)

			{

				// Aqui eh a magica, escolhe algum ovinho aleatorio pra aparecer o pokemonzinho na tela

				int valRandom = Random.Range(1, 11);

				// Picks a random start egg from 1 to 10 (Range excludes 11) and walks the ring of
				// eggs until one is still on the Egg layer. Because i = 9 does not advance, passes
				// 9 and 10 check the same egg, so ten distinct eggs are tried; if none is free, no
				// copy is made.
				for (int i = 0; i <= 10; i++)

				{

					if (valRandom != 10)

						eggAux = GameObject.Find("Egg0" + valRandom);

					else

						eggAux = GameObject.Find("Egg10");



					// An egg still on the Egg layer has not received a creature yet; moving it to
					// Default both hides it and marks it used.
					if (eggAux.GetComponent<Renderer>().sortingLayerName == "Egg")

					{

						eggAux.GetComponent<Renderer>().sortingLayerName = "Default";



						// The copy takes the big creature's current sprite and scale, and the
						// PokemonSmall tag lets the layout, hatch and panel code find it.
						GameObject newPokemon = Instantiate(pokemon);

						newPokemon.tag = "PokemonSmall";

						newPokemon.transform.parent = pokemonPai.transform;



						Pokemon pokemonClass = newPokemon.GetComponent<Pokemon>();

						pokemonClass.Copia = true;



						// Primeiro define a posicao as posicoes do ovinho

						newPokemon.transform.position = new Vector3(eggAux.transform.position.x, eggAux.transform.position.y, eggAux.transform.position.z);

						newPokemon.GetComponent<Renderer>().sortingLayerName = "PokemonSmall";



						// Depois define o tamanho com pouquinho mais de deferenca no tamanho

						float x = eggAux.transform.localScale.x / 3;

						float y = eggAux.transform.localScale.y / 3;

						float z = eggAux.transform.localScale.z / 3;

						// The bump depends on the copy's inherited scale. E.g. egg scale 0.6 gives
						// 0.2, and a creature scale of 0.4 falls into the ≤0.43 band, so the
						// result is 0.29. Above 0.96 no bump is added.
						if (newPokemon.transform.localScale.x <= 0.29)

						{

							x = x + 0.02f; y = y + 0.02f; z = z + 0.02f;

						}

						else if (newPokemon.transform.localScale.x <= 0.36)

						{

							x = x + 0.06f; y = y + 0.06f; z = z + 0.06f;

						}

						else if (newPokemon.transform.localScale.x <= 0.43)

						{

							x = x + 0.09f; y = y + 0.09f; z = z + 0.09f;

						}

						else if (newPokemon.transform.localScale.x <= 0.51)

						{

							x = x + 0.11f; y = y + 0.11f; z = z + 0.11f;

						}

						else if (newPokemon.transform.localScale.x <= 0.76)

						{

							x = x + 0.21f; y = y + 0.21f; z = z + 0.21f;

						}

						else if (newPokemon.transform.localScale.x <= 0.96)

						{

							x = x + 0.25f; y = y + 0.25f; z = z + 0.25f;

						}



						newPokemon.transform.localScale = new Vector3(x, y, z);

						break;

					}



					if (i != 9)

					{

						if (valRandom != 10)

							valRandom++;

						else

							valRandom = 1;

					}

				}

			}



			// The flag is cleared so the hatch runs once per opening.
			abrir = false;

			transform.position = new Vector3(cameraClass.PosXCenterTela, transform.position.y, transform.position.z);

		}

	}



	// Compatibilidade pc

	public void CheckEggClick()

	{

        // Acts only for the object named BigEgg, only while it is not swinging, and only on the
        // frame the left button goes down. The egg's sorting layer and isBlack then select the
        // phase: crack, reveal after tempoBlack, or dismiss after tempoEfeito.
        if (name == "BigEgg" && !moveEgg && Input.GetMouseButtonDown(0))

		{

			if (renderer.sortingLayerName == "Egg")

			{

				// Stars from the previous click are cleared only when no star timer is running.
				if (horaStar == 0)

					ShowStar(false);



				PlaySound(0);

				// The first tilt step matches the swing routine's step, so later steps land
				// exactly on 0.
				if (!faseGolden)

				{

					angle += velocidade;

				}

				else

				{

					angle += velocidade * 2;

				}

				moveEgg = true;

				movendoEsquerda = true;

				qtdeMovs = 0;

				qtdeClicks++;



				// The creature is chosen once per egg, on its first click, using the saved bonus
				// counter.
				if (escolherPokemon)

				{

					pokemonBigClass.ChoosePokemon(numVideo);

					escolherPokemon = false;

				}



				// A rare creature on a normal egg lights a rotating star on clicks 1 to 3; golden
				// clicks light a random star and count down the remaining clicks.
				if (pokemonBigClass.EhRaro && qtdeClicks <= 3 && !faseGolden)

				{

					ShowStar(true);

				}

				else if (faseGolden)

				{

					ShowStarRandom();

					PosicionaContadorClicks(numeroFase - qtdeClicks);

					AtualizaContadorClicks(numeroFase - qtdeClicks);

					// The leaves sound plays when 10 clicks remain, the same point where
					// AtualizaContadorClicks moves to leaf stage 5.
					if (qtdeClicks == numeroFase - 10)

					{

						PlayFolhas(0);

					}

				}

			}



			else if (isBlack && horaEfeito > 0 && Time.time - horaEfeito > tempoBlack)

			{

				// Reveal phase, reached one tempoBlack after the hatch: the colours are restored,
				// the effect spins at screen centre, and the voice plays. PlayVoice sets
				// tempoEfeito to the clip length + 0.5 s, which gates the next phase.
				pokemon.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);

				isBlack = false;

				horaEfeito = Time.time;

				effect.transform.position = new Vector3(cameraClass.PosXCenterTela, effect.transform.position.y);

				effect.GetComponent<Renderer>().sortingLayerName = "Effect";

				PlayVoice(pokemonBigClass.NumPokemon - 1);



				if (pokemonBigClass.EhRaro)

				{

					ShowStars(true);

				}



				nomesClass.ChooseName("Pokemon" + pokemonBigClass.NumPokemon);

				nomePokemon.GetComponent<Renderer>().sortingLayerName = "Pokemon";



				int numPokemon = pokemonBigClass.NumPokemon;

				// Records progress in PlayerPrefs: a seen flag keyed by the creature number,
				// per-creature and total counts, and float counters under the keys returned by
				// FindPokemon and GetTypePokemon.
				PlayerPrefs.SetString(numPokemon.ToString(), "true");

				PlayerPrefs.SetInt("QTD" + pokemonBigClass.NumPokemon, PlayerPrefs.GetInt("QTD" + pokemonBigClass.NumPokemon) + 1);

				PlayerPrefs.SetInt("TOTALPKM", PlayerPrefs.GetInt("TOTALPKM") + 1);



				// A bonus hatch uses up the saved counter, keeping it as LASTVIDEOEGG; the 100
				// level also resets VIDEOSWATCHED.
				if (stageBonus)

				{

					PlayerPrefs.SetInt("LASTVIDEOEGG", numVideo);

					PlayerPrefs.DeleteKey("VIDEOEGG");



					if (numVideo == 100)

                    {

						PlayerPrefs.SetInt("VIDEOSWATCHED", 0);

                    }

				}



				string numPokemonLIVRO = pokemonBigClass.FindPokemon(pokemonBigClass.NumPokemon);

				PlayerPrefs.SetFloat(numPokemonLIVRO, PlayerPrefs.GetFloat(numPokemonLIVRO) + 1);



				string typePokemon = pokemonBigClass.GetTypePokemon(pokemonBigClass.NumPokemon);

				PlayerPrefs.SetFloat("QTD" + typePokemon, PlayerPrefs.GetFloat("QTD" + typePokemon) + 1);

			}

			else if (!isBlack && horaEfeito > 0 && Time.time - horaEfeito > tempoEfeito)

			{

				// Dismiss phase: the effect is parked 20 units left of centre, the layers are
				// restored and the click state is reset, so the next click starts a new egg.
				effect.transform.position = new Vector3(cameraClass.PosXCenterTela - 20, effect.transform.position.y);

				effect.GetComponent<Renderer>().sortingLayerName = "Default";



				horaEfeito = 0;

				pokemon.GetComponent<Renderer>().sortingLayerName = "Default";

				// A bonus egg stays off the Egg layer, so it cannot be clicked again before the
				// scene changes.
				if (!stageBonus) renderer.sortingLayerName = "Egg";

				nomePokemon.GetComponent<Renderer>().sortingLayerName = "Default";

				movendoEsquerda = true;

				qtdeMovs = 0;



				if (!testando)

					qtdeClicks = 0;

				else

					qtdeClicks = 3;



				escolherPokemon = true;

				velocidade = velocidadePadrao;

				ShowStars(false);



                if (!stageBonus)

                {

					// A normal stage clears after qtdeEggs hatches; a golden stage clears after
					// its single egg.
					if (eggsOpened == qtdeEggs || faseGolden)

					{

						eggsOpened = 0;

						AppodealAdsController.instance.hideBanner();



						if (numeroFase >= 9)

						{

							// From stage 9 on, an interstitial shows on stages divisible by 3 or
							// when play time exceeds the GameManager threshold, and the timer then
							// restarts.
							if (numeroFase % 3 == 0 || GameManager.instance.TempoJogo > GameManager.instance.TempoExibirAdmob)

							{

								AppodealAdsController.instance.showInterstitial();

								GameManager.instance.TempoJogo = 0;

							}

						}



						faseGolden = false;

						OcultaStageNumbers();

						// Shows the cleared panel; this also advances and saves numeroFase.
						ShowPanelStage(true, false);

					}

				}

                else

                {

					// A bonus hatch ends by loading the Videos scene.
					SceneManager.LoadScene("Videos");

                }
			}

		}

	}

	#endregion Touches



	/// <summary>
	/// The panel counts as visible while its X is non-negative; ShowPanelStage hides it by moving
	/// it 600 units left of the camera centre.
	/// </summary>
	private bool PanelVisible()

	{

		return panel.transform.position.x >= 0;

	}



	/// <summary>
	/// Shows or hides the stage panel by moving the panel, labels and buttons to the camera centre
	/// or 600 units left of it. Showing also clears the board, lays out the digits of numeroFase,
	/// then advances numeroFase by one. Unless backing, it plays the panel sound, sets the
	/// PlayClick delay and saves the new number.
	/// </summary>
	public void ShowPanelStage(bool show, bool backing)

	{

		GameObject stage = GameObject.Find("Stage");

		GameObject cleared = GameObject.Find("Cleared");



		float posXNew = cameraClass.PosXCenterTela;



		if (!show)

		{

			backgroundClass.ChooseBackground();

			posXNew = posXNew - 600;

		}

		else

		{

			backgroundClass.ChooseBackgroundDefault();



			// Showing the panel hides the small eggs and destroys every hatched copy, so the next
			// stage starts empty.
			RemoveSmallEggs();

			GameObject[] pokemonsTELA = GameObject.FindGameObjectsWithTag("PokemonSmall");

			for (int i = pokemonsTELA.Length - 1; i >= 0; i--)

			{

				Destroy(pokemonsTELA[i]);

			}

		}



		panel.transform.position = new Vector3(posXNew, panel.transform.position.y, panel.transform.position.z);

		stage.transform.position = new Vector3(posXNew, stage.transform.position.y, stage.transform.position.z);

		cleared.transform.position = new Vector3(posXNew, cleared.transform.position.y, cleared.transform.position.z);



		bigEgg.GetComponent<Renderer>().sortingLayerName = "LabelsStage";



		// The saved number is already the next stage, so backing steps back one; the +1 below then
		// brings it back without saving it again.
		if (backing)

			numeroFase = PlayerPrefs.GetInt("NumeroFase") - 1;



		if (show)

		{

			// Renderiza numeros da fase

			if (numeroFase < 10)

			{

				// Digit 1 is the ones digit on the right: two digits sit at ±0.25, three at
				// +0.5/0/-0.5, and four at ±0.75/±0.25.
				stageNumber1.transform.position = new Vector3(posXNew, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

			}

			else if (numeroFase > 9 && numeroFase < 100)

			{

				stageNumber1.transform.position = new Vector3(posXNew + 0.25f, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

				stageNumber2.transform.position = new Vector3(posXNew - 0.25f, stageNumber2.transform.position.y, stageNumber2.transform.position.z);

			}

			else if (numeroFase >= 100 && numeroFase < 1000)

			{

				stageNumber1.transform.position = new Vector3(posXNew + 0.5f, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

				stageNumber2.transform.position = new Vector3(posXNew, stageNumber2.transform.position.y, stageNumber2.transform.position.z);

				stageNumber3.transform.position = new Vector3(posXNew - 0.5f, stageNumber3.transform.position.y, stageNumber3.transform.position.z);

			}

			else if (numeroFase >= 1000 && numeroFase < 10000)

			{

				stageNumber1.transform.position = new Vector3(posXNew + 0.75f, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

				stageNumber2.transform.position = new Vector3(posXNew + 0.25f, stageNumber2.transform.position.y, stageNumber2.transform.position.z);

				stageNumber3.transform.position = new Vector3(posXNew - 0.25f, stageNumber3.transform.position.y, stageNumber3.transform.position.z);

				stageNumber4.transform.position = new Vector3(posXNew - 0.75f, stageNumber4.transform.position.y, stageNumber4.transform.position.z);

			}

			else if (numeroFase >= 10000)

			{

				// Numbers of 10000 or more are capped at 9999 for display.
				numeroFase = 9999;

			}



			stageNumber1.GetComponent<Renderer>().sortingLayerName = "LabelsStage";



			if (numeroFase >= 10)

				stageNumber2.GetComponent<Renderer>().sortingLayerName = "LabelsStage";



			if (numeroFase >= 100)

				stageNumber3.GetComponent<Renderer>().sortingLayerName = "LabelsStage";



			if (numeroFase >= 1000)

				stageNumber4.GetComponent<Renderer>().sortingLayerName = "LabelsStage";

		}

		else

		{

			OcultaStageNumbers();

		}



		buttonPlay.transform.position = new Vector3(posXNew, buttonPlay.transform.position.y, buttonPlay.transform.position.z);

		buttonPokedex.transform.position = new Vector3(posXNew, buttonPokedex.transform.position.y, buttonPokedex.transform.position.z);

		buttonTrophies.transform.position = new Vector3(posXNew, buttonTrophies.transform.position.y, buttonTrophies.transform.position.z);



		if (show)

		{

			maximizeButtonPlay = true;

			maximizeButtonPokedex = true;



			// PlayClick measures its delay from this saved time.
			PlayerPrefs.SetFloat("HoraPanel", Time.time);

			// Digits are read from the decimal string, right to left: for stage 37, the ones label
			// gets 7 and the tens label gets 3.
			var numToModify = numeroFase.ToString();



			// Dados do Stage

			stageNumbers1Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 1]);



			if (numeroFase > 9)

				stageNumbers2Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 2]);



			if (numeroFase > 99)

				stageNumbers3Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 3]);



			if (numeroFase > 999)

				stageNumbers4Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 4]);



			numeroFase = numeroFase + 1;

			buttonPlay.GetComponent<Renderer>().sortingLayerName = "ButtonStage";



			if (!backing)

			{

				AudioSource sound = panel.GetComponent<AudioSource>();

				if (sound != null)

				{

					sound.Play();

					// PlayClick then waits for the panel sound to finish plus 0.5 s.
					tempoPanelFase = sound.clip.length + 0.5f;

				}



				PlayerPrefs.SetInt("NumeroFase", numeroFase);

			}



			bigEgg.transform.position = new Vector3(bigEgg.transform.position.x, 0);

		}

		else

		{

			// Hiding the panel puts the big egg back on the Egg layer, so it can be clicked.
			GetComponent<Renderer>().sortingLayerName = "Egg";

		}

	}



	/// <summary>
	/// Moves all four digit labels to Default, which hides them.
	/// </summary>
	private void OcultaStageNumbers()

	{

		stageNumber1.GetComponent<Renderer>().sortingLayerName = "Default";

		stageNumber2.GetComponent<Renderer>().sortingLayerName = "Default";

		stageNumber3.GetComponent<Renderer>().sortingLayerName = "Default";

		stageNumber4.GetComponent<Renderer>().sortingLayerName = "Default";

	}



	/// <summary>
	/// Hides every Egg-tagged object by moving it to Default; PlayClick puts them back.
	/// </summary>
	void RemoveSmallEggs()

	{

		GameObject[] allEggs = GameObject.FindGameObjectsWithTag("Egg");

		foreach (GameObject egg in allEggs)

			egg.GetComponent<Renderer>().sortingLayerName = "Default";

	}



	/// <summary>
	/// Plays the sound at that index on the egg; nothing is played in test mode.
	/// </summary>
	public void PlaySound(int index)

	{

        if (testando)

        {

			return;

        }



        if (sons[index] != null)

		{

			sons[index].Play();

		}

	}



	/// <summary>
	/// Like PlaySound, but starts the clip at the given position in seconds.
	/// </summary>
	public void PlaySound(int index, float position)

	{

        if (testando)

        {

			return;

        }



        if (sons[index] != null)

		{

			sons[index].time = position;

			sons[index].Play();

		}

	}



	/// <summary>
	/// Plays the voice at that index and sets tempoEfeito to the clip length + 0.5 s, which decides
	/// when the dismiss click is accepted; nothing happens in test mode.
	/// </summary>
	public void PlayVoice(int index)

	{

        if (testando)

        {

			return;

        }



        if (vozes[index] != null)

			vozes[index].Play();



		if (!testando)

			tempoEfeito = vozes[index].clip.length + 0.5f;

		else

			tempoEfeito = 0.1f;

	}



	public void PlayFolhas(int index)

	{

        if (testando)

        {

			return;

        }

		

        if (somFolhas[index] != null)

			somFolhas[index].Play();

	}



	/// <summary>
	/// Starts the next stage from the panel. It waits tempoPanelFase after the panel appeared,
	/// resets positions, hides the panel, reloads the saved stage number, puts the small eggs back,
	/// decides golden mode and plays the matching start sound.
	/// </summary>
	public void PlayClick()

	{

		if (Time.time - PlayerPrefs.GetFloat("HoraPanel") < tempoPanelFase)

			return;



		ReposicionaTudo();

		ShowPanelStage(false, false);



		// Reads the number ShowPanelStage saved, i.e. the stage now being played.
		numeroFase = PlayerPrefs.GetInt("NumeroFase");



		egg01.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg02.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg03.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg04.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg05.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg06.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg07.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg08.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg09.GetComponent<Renderer>().sortingLayerName = "Egg";

		egg10.GetComponent<Renderer>().sortingLayerName = "Egg";

		pokemonBigClass.GetComponent<Renderer>().sortingLayerName = "Egg";





		// Must run after numeroFase is reloaded, because golden mode and its thresholds depend on
		// it.
		DefineLayoutFaseGolden();



		AudioSource[] sonsPlay = buttonPlay.GetComponents<AudioSource>();

		if (!faseGolden)

		{

			if (sonsPlay[0] != null)

			{

				sonsPlay[0].Play();

			}

		}

		else

		{

			if (sonsPlay[1] != null)

			{

				sonsPlay[1].Play();

			}

		}



		bigEgg.transform.position = new Vector3(cameraClass.PosXCenterTela, bigEgg.transform.position.y, bigEgg.transform.position.z);

		pokemon.GetComponent<Renderer>().sortingLayerName = "Default";



		// Cleared so Update stops calling this once the panel is gone.
		restart = false;



		if (!PanelVisible() && !stageBonus && !faseGolden)

        {

            AppodealAdsController.instance.showBanner();

        }

        else

        {

			AppodealAdsController.instance.hideBanner();

		}

    }



	/// <summary>
	/// Starting X positions captured in Awake for ReposicionaTudo; Egg02 and Egg09 have none and
	/// are reset to 0.
	/// </summary>
	float posEgg01Ini, posEgg03Ini, posEgg04Ini, posEgg05Ini, posEgg06Ini, posEgg07Ini, posEgg08Ini, posEgg10Ini;

	float posStar1Ini, posStar2Ini, posStar3Ini, posStar4Ini, posStar5Ini, posStar6Ini;



	/// <summary>
	/// Restores each egg and star to its starting X while keeping the current Y, which
	/// DimensionaTela manages.
	/// </summary>
	private void ReposicionaTudo()

	{

		egg01.transform.position = new Vector3(posEgg01Ini, egg01.transform.position.y);

		egg02.transform.position = new Vector3(0, egg02.transform.position.y);

		egg03.transform.position = new Vector3(posEgg03Ini, egg03.transform.position.y);

		egg04.transform.position = new Vector3(posEgg04Ini, egg04.transform.position.y);

		egg05.transform.position = new Vector3(posEgg05Ini, egg05.transform.position.y);

		egg06.transform.position = new Vector3(posEgg06Ini, egg06.transform.position.y);

		egg07.transform.position = new Vector3(posEgg07Ini, egg07.transform.position.y);

		egg08.transform.position = new Vector3(posEgg08Ini, egg08.transform.position.y);

		egg09.transform.position = new Vector3(0, egg09.transform.position.y);

		egg10.transform.position = new Vector3(posEgg10Ini, egg10.transform.position.y);

		bigEgg.transform.position = new Vector3(0, bigEgg.transform.position.y);

		pokemon.transform.position = new Vector3(0, pokemon.transform.position.y);

		nomePokemon.transform.position = new Vector3(0, nomePokemon.transform.position.y);



		GameObject star = GameObject.Find("Star1");

		star.transform.position = new Vector3(posStar1Ini, star.transform.position.y);



		star = GameObject.Find("Star2");

		star.transform.position = new Vector3(posStar2Ini, star.transform.position.y);



		star = GameObject.Find("Star3");

		star.transform.position = new Vector3(posStar3Ini, star.transform.position.y);



		star = GameObject.Find("Star4");

		star.transform.position = new Vector3(posStar4Ini, star.transform.position.y);



		star = GameObject.Find("Star5");

		star.transform.position = new Vector3(posStar5Ini, star.transform.position.y);



		star = GameObject.Find("Star6");

		star.transform.position = new Vector3(posStar6Ini, star.transform.position.y);

	}



	/// <summary>
	/// Decides golden mode and sets its click thresholds, sprite and counter.
	/// </summary>
	private void DefineLayoutFaseGolden()

	{

        // Golden stages are normal stages of 100, 150, 200 and so on, or the bonus stage reached
        // with counter 100.
        faseGolden = (!stageBonus && numeroFase > 50 && numeroFase % 50 == 0) || (stageBonus && numVideo == 100);



		if (faseGolden)

		{

			qtdeClicksGoldenTotal = numeroFase;

			// Thresholds are quarters of the stage number: 100 gives 75, 50 and 25. Mathf.Round
			// sends halves to even, so 150 gives 112, 75 and 38.
			qtdeClicksGoldenEtapa1 = Mathf.Round((numeroFase / 4f) * 3);

			qtdeClicksGoldenEtapa2 = Mathf.Round((numeroFase / 4f) * 2);

			qtdeClicksGoldenEtapa3 = Mathf.Round((numeroFase / 4f));

		}



		string layerName = "Egg";

		if (faseGolden)

		{

			spRenderer.sprite = goldenEgg;

			layerName = "Default";

		}

		else

		{

			spRenderer.sprite = imageEgg;

			transform.localScale = new Vector3(sizeXoriginal, sizeYoriginal);

		}



		// Golden mode starts the counter at the full stage number and hides the small eggs.
		if (faseGolden)

		{

			AtualizaContadorClicks(numeroFase);

			PosicionaContadorClicks(numeroFase);

			RemoveSmallEggs();

		}

	}



	/// <summary>
	/// Places the digit labels for the remaining-click count, using the same offsets as the stage
	/// panel. Which labels are made visible depends on numeroFase, not on the count, so higher
	/// labels stay on layer LabelsStage as the count shrinks.
	/// </summary>
	private void PosicionaContadorClicks(int numero)

	{

		float posXNew = cameraClass.PosXCenterTela;



		if (numero < 10)

		{

			stageNumber1.transform.position = new Vector3(posXNew, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

		}

		else if (numero < 100)

		{

			stageNumber1.transform.position = new Vector3(posXNew + 0.25f, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

			stageNumber2.transform.position = new Vector3(posXNew - 0.25f, stageNumber2.transform.position.y, stageNumber2.transform.position.z);

		}

		else if (numero >= 100 && numero < 1000)

		{

			stageNumber1.transform.position = new Vector3(posXNew + 0.5f, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

			stageNumber2.transform.position = new Vector3(posXNew, stageNumber2.transform.position.y, stageNumber2.transform.position.z);

			stageNumber3.transform.position = new Vector3(posXNew - 0.5f, stageNumber3.transform.position.y, stageNumber3.transform.position.z);

		}

		else if (numero >= 1000)

		{

			stageNumber1.transform.position = new Vector3(posXNew + 0.75f, stageNumber1.transform.position.y, stageNumber1.transform.position.z);

			stageNumber2.transform.position = new Vector3(posXNew + 0.25f, stageNumber2.transform.position.y, stageNumber2.transform.position.z);

			stageNumber3.transform.position = new Vector3(posXNew - 0.25f, stageNumber3.transform.position.y, stageNumber3.transform.position.z);

			stageNumber4.transform.position = new Vector3(posXNew - 0.75f, stageNumber4.transform.position.y, stageNumber4.transform.position.z);

		}



		stageNumber1.GetComponent<Renderer>().sortingLayerName = "LabelsStage";



		if (numeroFase >= 10)

			stageNumber2.GetComponent<Renderer>().sortingLayerName = "LabelsStage";



		if (numeroFase >= 100)

			stageNumber3.GetComponent<Renderer>().sortingLayerName = "LabelsStage";



		if (numeroFase >= 1000)

			stageNumber4.GetComponent<Renderer>().sortingLayerName = "LabelsStage";

	}



	/// <summary>
	/// Writes the remaining-click digits to the labels, giving -1 to each place the number does not
	/// reach; a count of 0 sets only the ones label to -1. It then maps the count to a leaf stage.
	/// </summary>
	private void AtualizaContadorClicks(int numContador)

	{

		if (numContador == 0)

		{

			stageNumbers1Class.NumeroEscolhido = -1;

			return;

		}

		else

		{

			var numToModify = numContador.ToString();

			stageNumbers1Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 1]);



			if (numContador > 9)

				stageNumbers2Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 2]);

			else

				stageNumbers2Class.NumeroEscolhido = -1;



			if (numContador > 99)

				stageNumbers3Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 3]);

			else

				stageNumbers3Class.NumeroEscolhido = -1;



			if (numContador > 999)

				stageNumbers4Class.NumeroEscolhido = (int)char.GetNumericValue(numToModify[numToModify.Length - 4]);

			else

				stageNumbers4Class.NumeroEscolhido = -1;

		}



		// With stage 100, 80 left gives stage 1, 60 gives 2, 30 gives 3, 11 to 25 gives 4, and 10
		// or fewer gives 5.
		if (numContador > qtdeClicksGoldenEtapa1)

			etapaFolhas = 1;

		else if (numContador > qtdeClicksGoldenEtapa2)

			etapaFolhas = 2;

		else if (numContador > qtdeClicksGoldenEtapa3)

			etapaFolhas = 3;

		else if (numContador > 10)

			etapaFolhas = 4;

		else

			etapaFolhas = 5;



		if (numContador == numeroFase)

			etapaFolhas = 1;

	}



	/// <summary>
	/// Turns all Star-tagged objects on or off as a group, and the StarRed group as well when the
	/// creature is very rare.
	/// </summary>
	private void ShowStars(bool enable)

	{

		// Star Comum



		GameObject[] stars = GameObject.FindGameObjectsWithTag("Star");



		for (int i = 0; i < stars.Length; i++)

		{

			if (enable)

			{

				stars[i].GetComponent<Renderer>().sortingLayerName = "Star";

			}

			else

			{

				stars[i].GetComponent<Renderer>().sortingLayerName = "Default";

			}

		}



		// Star Muito Raro (vermelha)



		if (pokemonBigClass.EhMuitoRaro)

		{

			stars = GameObject.FindGameObjectsWithTag("StarRed");



			for (int i = 0; i < stars.Length; i++)

			{

				if (enable)

				{

					stars[i].GetComponent<Renderer>().sortingLayerName = "Star";

				}

				else

				{

					stars[i].GetComponent<Renderer>().sortingLayerName = "Default";

				}

			}

		}

	}



	/// <summary>
	/// Off: hides the six named stars and stops the timer. On: lights the next star in the cycle
	/// Star1, Star2, Star3, plus a partner (Star6, Star4 or Star5) for a very rare creature, and
	/// starts the timer that Update uses to hide them.
	/// </summary>
	private void ShowStar(bool enable)

	{

		GameObject star;

		if (!enable)

		{

			star = GameObject.Find("Star1");

			star.GetComponent<Renderer>().sortingLayerName = "Default";

			star = GameObject.Find("Star2");

			star.GetComponent<Renderer>().sortingLayerName = "Default";

			star = GameObject.Find("Star3");

			star.GetComponent<Renderer>().sortingLayerName = "Default";

			star = GameObject.Find("Star4");

			star.GetComponent<Renderer>().sortingLayerName = "Default";

			star = GameObject.Find("Star5");

			star.GetComponent<Renderer>().sortingLayerName = "Default";

			star = GameObject.Find("Star6");

			star.GetComponent<Renderer>().sortingLayerName = "Default";

			horaStar = 0;

		}

		else

		{

			string starName = string.Empty;

			string starName2 = string.Empty;



			// A lastStar value other than empty or Star1 to Star3 matches no branch, and starName
			// then stays empty.
			if (lastStar == string.Empty || lastStar == "Star3")

			{

				starName = "Star1";

				starName2 = "Star6";

			}

			else if (lastStar == "Star1")

			{

				starName = "Star2";

				starName2 = "Star4";

			}

			else if (lastStar == "Star2")

			{

				starName = "Star3";

				starName2 = "Star5";

			}



			lastStar = starName;



			star = GameObject.Find(starName);

			star.GetComponent<Renderer>().sortingLayerName = "Star";



			if (pokemonBigClass.EhMuitoRaro)

			{

				star = GameObject.Find(starName2);

				star.GetComponent<Renderer>().sortingLayerName = "Star";

			}



			horaStar = Time.time;

		}

	}



	/// <summary>
	/// Golden-mode star: while no star timer runs, lights one of Star1 to Star6 at random (Range
	/// excludes 7) and starts the timer.
	/// </summary>
	private void ShowStarRandom()

	{

		if (horaStar == 0)

		{

			int valRandom = Random.Range(1, 7);

			GameObject star = GameObject.Find("Star" + valRandom);



			star.GetComponent<Renderer>().sortingLayerName = "Star";

			horaStar = Time.time;

		}

	}

}
