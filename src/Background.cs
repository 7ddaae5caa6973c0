/*
 * Gameplay's background: the day or night sprite by the clock while eggs are played, and the
 * default sprite while the stage panel is up.
 */
using UnityEngine;

public class Background : MonoBehaviour
{
	[SerializeField]
	private Sprite backgroundDay, backgroundNight, backgroundDefault;

	public void ChooseBackground()
	{
		SpriteRenderer imageBG = GetComponent<SpriteRenderer>();

		System.DateTime now = System.DateTime.Now;

		// Day runs from hour 6 up to, but not including, hour 20.
		if (now.Hour >= 6 && now.Hour < 20)
		{
			imageBG.sprite = backgroundDay;
		}
		else
		{
			imageBG.sprite = backgroundNight;
		}
	}

	public void ChooseBackgroundDefault()
	{
		GetComponent<SpriteRenderer>().sprite = backgroundDefault;
	}
}
