/*
 * Keeps the game's clocks across scenes: the play time since Gameplay's fade ended and the time
 * spent in the Pokedex, each measured against TempoExibirAdmob, the seconds between interstitials.
 * Setting a time moves its start, so setting it to 0 starts it over.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager instance;

	[SerializeField]
	private float tempoExibirAdmob = 180;

	private float horaInicioJogo, horaInicioPokedex;

	public float HoraInicioJogo { get => horaInicioJogo; set => horaInicioJogo = value; }

	public float TempoJogo { get => Time.time - horaInicioJogo; set => horaInicioJogo = Time.time - value; }

	public float HoraInicioPokedex { get => horaInicioPokedex; set => horaInicioPokedex = value; }

	public float TempoPokedex { get => Time.time - horaInicioPokedex; set => horaInicioPokedex = Time.time - value; }

	public float TempoExibirAdmob { get => tempoExibirAdmob; }

	private void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}

		instance = this;
		DontDestroyOnLoad(gameObject);
	}
}
