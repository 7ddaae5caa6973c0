/*
 * Sets up and runs the Videos screen. Awake puts PanelBlack over the view, picks the background
 * from the clock and dims the play button. It also initializes the ad controller if no ad is
 * loaded, reads the watched count and the last used bonus count, and shows the count. Update first
 * fades the panel out, then keeps the play button opaque while a bonus is ready or an ad is
 * loaded, and dims it otherwise. Exit returns to Gameplay or Splash depending on where the player
 * came from.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Videos : MonoBehaviour {

	private GameObject panelBlack;
	private GameObject buttonPlay;
    private ButtonPlayVideo buttonPlayVideoClass;

	[SerializeField]
	private Sprite backgroundDay;
	[SerializeField]
	private Sprite backgroundNight;

	private bool faseBonusReady;
	private bool showPanelBlack = true;
	private int videosWatched;
	private int numLastVideo;
	private float scaleButtonDefault;

	float scaleMaxButton = 0.8f;
	float scaleMinbutton = 0.5f;
	float velocidadeButton = 0.004f;

	private GameObject videoNumber1;
	private GameObject videoNumber2;
	private GameObject videoNumber3;
	private GameObject videoNumbers;
	
	private StageNumbers videoNumber1Class;
	private StageNumbers videoNumber2Class;
	private StageNumbers videoNumber3Class;

	void Awake()
	{
		panelBlack = GameObject.Find("PanelBlack");
		panelBlack.transform.position = new Vector3(0, 0, 0);	

		ChooseBackground();

		buttonPlay = GameObject.Find("ButtonPlay");

        buttonPlayVideoClass = buttonPlay.GetComponent<ButtonPlayVideo>();

		// Alpha 70 of 255 marks the button as unavailable; ButtonPlayVideo ignores clicks until
		// Update raises the alpha to 255.
		buttonPlay.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 70);

		// Inicializar a propaganda
		if (!AppodealAdsController.instance.IsLoaded())
		{
			AppodealAdsController.instance.Init();
		}

		videosWatched = PlayerPrefs.GetInt("VIDEOSWATCHED");
		numLastVideo = PlayerPrefs.GetInt("LASTVIDEOEGG");
		faseBonusReady = IsFaseBonusReady() && numLastVideo != videosWatched;

		// Turns the bonus pulse on only when the count sits on a milestone that has not been used
		// yet. For example, with VIDEOSWATCHED 15 and LASTVIDEOEGG 15 the button stays still,
		// while LASTVIDEOEGG 5 makes it pulse.
		if ((videosWatched == 5 && numLastVideo != 5) || (videosWatched == 15 && numLastVideo != 15) || (videosWatched == 30 && numLastVideo != 30) || 
				(videosWatched == 50 && numLastVideo != 50) || (videosWatched == 100 && numLastVideo != 100))
		{			
			buttonPlayVideoClass.MakeZoom = true;
		}

		// The starting scale becomes the default that ButtonPlayVideo restores after a video that
		// is not a milestone.
		scaleButtonDefault = buttonPlay.transform.localScale.x;
        buttonPlayVideoClass.ScaleButtonDefault = scaleButtonDefault;

		videoNumber1 = GameObject.Find("VideoNumber1");
		videoNumber1Class = videoNumber1.GetComponent<StageNumbers>();

		videoNumber2 = GameObject.Find("VideoNumber2");
		videoNumber2Class = videoNumber2.GetComponent<StageNumbers>();

		videoNumber3 = GameObject.Find("VideoNumber3");
		videoNumber3Class = videoNumber3.GetComponent<StageNumbers>();

		videoNumbers = GameObject.Find("VideoNumbers");

		videoNumber1Class.NumeroEscolhido = 0;
		videoNumber2Class.NumeroEscolhido = -1;
		videoNumber3Class.NumeroEscolhido = -1;		
		
		AjustaNumeros();
	}

	public void ChooseBackground()
	{
		GameObject backGroundObject =   GameObject.Find("Background");
		SpriteRenderer imageBG = backGroundObject.GetComponent<SpriteRenderer>();

		System.DateTime now = System.DateTime.Now;

		if(now.Hour >= 6 && System.DateTime.Now.Hour < 20)
		{
        	imageBG.sprite = backgroundDay;
		}
		else
		{
        	imageBG.sprite = backgroundNight;
		}
	}	

	void MakeFadeIn()
	{
		Color newColor = panelBlack.GetComponent<Renderer>().material.color;
		// A fully clear panel is first treated as opaque, so the fade always begins at alpha 1.
		// The alpha then drops 0.03 per frame; after 34 frames the panel is moved aside to x = -30
		// and the fade stops.
		if (newColor.a == 0)
		{
			newColor.a = 1;
		}
		newColor.a = newColor.a - 0.03f;
		if (newColor.a < 0)
		{
			newColor.a = 0;
			showPanelBlack = false;
			panelBlack.transform.position = new Vector3(-30,0, 0);
		}

		panelBlack.GetComponent<Renderer>().material.color = newColor;
	}

	bool IsFaseBonusReady()
	{
		bool ready = false;
		if(videosWatched == 5 || videosWatched == 15 || videosWatched == 30 || videosWatched == 50 || videosWatched == 100)
		{
			ready = true;
		}
		return ready;
	}

	void Update () 
	{
		// Nothing else in Update runs until the fade-out ends.
		if(showPanelBlack)
		{			
			MakeFadeIn();
			return;
		}
		
		// The button is made opaque when a bonus is ready, or when an ad is loaded and the button
		// is not opaque yet. It is dimmed only when no ad is loaded and the button is opaque.
		if((faseBonusReady) || (AppodealAdsController.instance.IsLoaded() && buttonPlay.GetComponent<Renderer>().material.color.a != 1) )
		{
			buttonPlay.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
		}
		else
		{
			if(AppodealAdsController.instance.IsLoaded() == false)
			{
				if (buttonPlay.GetComponent<Renderer>().material.color.a == 1)
				{
					buttonPlay.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 70);
				}				
			}
		}
	}

	private void OnMouseDown()
	{
		if (GetComponent<Renderer>().material.color.r != 1)
		{
			return;
		}
	}

	public void Exit()
	{
		// ButtonTrophy sets ShowSplash when it leaves Splash. If the flag is set, it is cleared
		// and the player goes back to Splash; otherwise Gameplay loads with ShowPanel set.
		if (PlayerPrefs.GetString("ShowSplash") != "true")
		{
			PlayerPrefs.SetString("ShowPanel", "true");
			SceneManager.LoadScene("Gameplay");
		}
		else
		{
			PlayerPrefs.DeleteKey("ShowSplash");
			SceneManager.LoadScene("Splash");
		}
	}

	/// <summary>
	/// Shows the count at load, using the same right-to-left digit split and digit-count offsets as
	/// ButtonPlayVideo.AjustaNumeros.
	/// </summary>
	private void AjustaNumeros()
	{		
		string texto = videosWatched.ToString();

		videoNumber1Class.NumeroEscolhido = (int)char.GetNumericValue(texto[texto.Length - 1]);

		if (videosWatched > 9)
		{
			videoNumber2Class.NumeroEscolhido = (int)char.GetNumericValue(texto[texto.Length - 2]);
		}

		if(videosWatched > 99)
		{
			videoNumber3Class.NumeroEscolhido = (int)char.GetNumericValue(texto[texto.Length - 3]);
		}

		if (videosWatched <= 9)
		{			
        	videoNumbers.transform.position = new Vector3(-0.39f, videoNumbers.transform.position.y);            
		}
		else if (videosWatched > 9 && videosWatched < 100)
		{
			videoNumbers.transform.position = new Vector3(-0.15f, videoNumbers.transform.position.y);            
		} 
		else
		{
			videoNumbers.transform.position = new Vector3(0, videoNumbers.transform.position.y);            
		}
	}

}
