/*
 * Drives the play button on the Videos screen. A click either asks for a rewarded video or, when a
 * bonus round is ready (makeZoom), starts a fade to Gameplay. Update fires the requested video,
 * counts a finished one through RewardPlayer, advances the fade, and pulses the button's scale
 * while makeZoom holds. The watched count is kept in PlayerPrefs under VIDEOSWATCHED and shown on
 * three digit objects through StageNumbers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonPlayVideo : MonoBehaviour {

	private bool showVideo = false;
	private bool showPanelBlack = false;

	private bool makeZoom = false;
	private bool maximizeButton = false;

	/// <summary>
	/// Bonus pulse bounds: at 0.004 per frame, a sweep from 0.5 to 0.8 takes 75 frames.
	/// </summary>
	float scaleMaxButton = 0.8f;
	float scaleMinbutton = 0.5f;
	float velocidadeButton = 0.004f;

	private GameObject panelBlack;
	private int videosWatched;

	private float scaleButtonDefault;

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
		videosWatched = PlayerPrefs.GetInt("VIDEOSWATCHED");
		StartVideoNumbers();
	}

	void Update () 
	{				
		if (showVideo)
		{			
			// showVideo is cleared before the call so that one click yields only one request.
			showVideo = false;
			AppodealAdsController.instance.showRewardedVideo();								
		}
		else if (AppodealAdsController.instance.RewardedVideoFinished)
		{
			// A finished video is counted only on a frame with no pending request, and
			// RewardPlayer resets the controller's flag so each video counts once.
			RewardPlayer();
		}

		// Fazer Panel black show
		if(showPanelBlack)
		{	
			Color newColor = panelBlack.GetComponent<Renderer>().material.color;
			newColor.a = newColor.a + 0.03f;
			if (newColor.a > 1)
			{
				newColor.a = 1;
				// Hands the watched count to Gameplay under VIDEOEGG. The return skips the zoom
				// step on the frame the load is requested.
				PlayerPrefs.SetInt("VIDEOEGG", videosWatched);
				SceneManager.LoadScene("Gameplay");
				return;
			}	

			panelBlack.GetComponent<Renderer>().material.color = newColor;
		}

		// Efeito de zoom
		if (makeZoom)
		{			
			if(maximizeButton)
			{
				Vector3 scale = transform.localScale;			
				if (scale.x < scaleMaxButton)
				{
					transform.localScale = new Vector3(transform.localScale.x + velocidadeButton,
													transform.localScale.y + velocidadeButton);
				}
				else
				{						
					maximizeButton = false;
				}
			}
			else
			{
				Vector3 scale = transform.localScale;			
				if (scale.x > scaleMinbutton)
				{
					transform.localScale = new Vector3(transform.localScale.x - velocidadeButton,
													transform.localScale.y - velocidadeButton);
				}
				else
				{						
					maximizeButton = true;
				}
			}			
		}
	}		

	private void OnMouseDown()
	{
		// Videos dims the button to alpha 70 when no ad is loaded, so clicks are ignored until the
		// button is fully opaque again.
		if (GetComponent<Renderer>().material.color.a != 1)
		{
			return;
		}
		
		// In bonus mode, a click goes to Gameplay instead of starting another video.
		if (makeZoom)
		{			
			showPanelBlack = true;
            panelBlack.transform.position = new Vector3(0, 0, 0);			
		}
		else
		{	
			showVideo = true;
		}	
	}

	private void PlayVideoReward()
	{
	}

	private void RewardPlayer()
	{
		// For example, going from 14 to 15 reaches a milestone, so the pulse starts and the sound
		// plays. At 16 the pulse stops, and the scale returns to the default stored by Videos.
		videosWatched += 1;
		PlayerPrefs.SetInt("VIDEOSWATCHED", videosWatched);
		AjustaNumeros();
		if (videosWatched == 5 || videosWatched == 15 || videosWatched == 30 || videosWatched == 50
            || videosWatched == 100)
		{
			makeZoom = true;
			AudioSource som = GetComponent<AudioSource>();
            if (som != null)
            {
                som.Play();
            }			
		}
		else
		{
			makeZoom = false;
			transform.localScale = new Vector3(scaleButtonDefault,
                                                    scaleButtonDefault);
		}	
		AppodealAdsController.instance.RewardedVideoFinished = false;		
	}

	private void StartVideoNumbers()
	{
		videoNumber1 = GameObject.Find("VideoNumber1");
		videoNumber1Class = videoNumber1.GetComponent<StageNumbers>();

		videoNumber2 = GameObject.Find("VideoNumber2");
		videoNumber2Class = videoNumber2.GetComponent<StageNumbers>();

		videoNumber3 = GameObject.Find("VideoNumber3");
		videoNumber3Class = videoNumber3.GetComponent<StageNumbers>();

		videoNumbers = GameObject.Find("VideoNumbers");

		// The first digit starts at 0, and the higher digits start at -1 until the count needs
		// them; then the stored count is shown.
		videoNumber1Class.NumeroEscolhido = 0;
		videoNumber2Class.NumeroEscolhido = -1;
		videoNumber3Class.NumeroEscolhido = -1;
		AjustaNumeros();
	}

	private void AjustaNumeros()
	{		
		string texto = videosWatched.ToString();

		// Digits are taken from the right of the decimal string: for 123, digit 1 gets 3, digit 2
		// gets 2 and digit 3 gets 1. Higher digits are set only once the count is long enough, and
		// a count above 999 shows only its last three digits.
		videoNumber1Class.NumeroEscolhido = (int)char.GetNumericValue(texto[texto.Length - 1]);

		if (videosWatched > 9)
		{
			videoNumber2Class.NumeroEscolhido = (int)char.GetNumericValue(texto[texto.Length - 2]);
		}

		if(videosWatched > 99)
		{
			videoNumber3Class.NumeroEscolhido = (int)char.GetNumericValue(texto[texto.Length - 3]);
		}

		// The group's x is set from the digit count: -0.39 for one digit, -0.15 for two and 0 for
		// three. Its y is kept.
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

	/// <summary>
	/// Videos sets this at load when the count sits on a milestone that has not been used yet.
	/// </summary>
	public bool MakeZoom
	{
		get { return makeZoom; }
		set { makeZoom = value; }
	}

	public float ScaleButtonDefault
	{
		get { return scaleButtonDefault; }
		set { scaleButtonDefault = value; }
	}
}
