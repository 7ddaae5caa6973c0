/*
 * Shows one numbered picture, chosen from 151 sprites assigned in the inspector, and sways it back
 * and forth every frame unless it is marked as a copy. Awake fills three groups of string lists
 * (scale classes, rarity tiers and element types) and finds the BigEgg object whose NumeroFase
 * steers the draw. ChoosePokemon picks a number, either by a phase-weighted draw that rerolls by
 * calling itself or straight from one tier for the numVideo values 5, 15, 30, 50 and 100. It then
 * sets the sprite, the rarity flags and the scale. FindPokemon and GetTypePokemon turn a number
 * back into a label from the same lists, so Awake must run before any of these.
 */
using UnityEngine;
using System.Collections;

public class Pokemon : MonoBehaviour {

	/// <summary>
	/// Degrees added to or taken from angle on each frame. The step is per frame, not scaled by
	/// Time.deltaTime, so the sway speed follows the frame rate.
	/// </summary>
	private float velocidade = 0.2f;
	/// <summary>
	/// Direction of the sway: true while angle is rising, false while it is falling. Update flips
	/// it at the turning points.
	/// </summary>
	private bool movendoEsquerda = true;
	/// <summary>
	/// Current z rotation in degrees, written to the transform every frame. It starts at 0 and
	/// stays roughly between -2 and 3.
	/// </summary>
	private float angle;
	/// <summary>
	/// When true, Update leaves the rotation alone, so this instance stands still. Set from outside
	/// through Copia.
	/// </summary>
	private bool copia;
	/// <summary>
	/// Set by ChoosePokemon when the pick counts as rare: a very-rare-tier number that survived its
	/// 2% roll, a phase that is 100 or a multiple of 50, or a legend draw from the very rare or
	/// special tier.
	/// </summary>
	private bool ehRaro;
	/// <summary>
	/// Set by ChoosePokemon only together with ehRaro, for phase 100 or multiples of 50 and for the
	/// numVideo 100 draw.
	/// </summary>
	private bool ehMuitoRaro;

	#region Pokemons

	/// <summary>
	/// Sprite fields filled in the inspector, one per number from 1 to 151. The chain in
	/// ChoosePokemon maps numPokemon to the field with the same suffix, so a field left empty there
	/// gives the renderer no sprite for that number.
	/// </summary>
	[SerializeField]
	private Sprite pokemon1;
	[SerializeField]
	private Sprite pokemon2;
	[SerializeField]
	private Sprite pokemon3;
	[SerializeField]
	private Sprite pokemon4;
	[SerializeField]
	private Sprite pokemon5;
	[SerializeField]
	private Sprite pokemon6;
	[SerializeField]
	private Sprite pokemon7;
	[SerializeField]
	private Sprite pokemon8;
	[SerializeField]
	private Sprite pokemon9;
	[SerializeField]
	private Sprite pokemon10;
	[SerializeField]
	private Sprite pokemon11;
	[SerializeField]
	private Sprite pokemon12;
	[SerializeField]
	private Sprite pokemon13;
	[SerializeField]
	private Sprite pokemon14;
	[SerializeField]
	private Sprite pokemon15;
	[SerializeField]
	private Sprite pokemon16;
	[SerializeField]
	private Sprite pokemon17;
	[SerializeField]
	private Sprite pokemon18;
	[SerializeField]
	private Sprite pokemon19;
	[SerializeField]
	private Sprite pokemon20;
	[SerializeField]
	private Sprite pokemon21;
	[SerializeField]
	private Sprite pokemon22;
	[SerializeField]
	private Sprite pokemon23;
	[SerializeField]
	private Sprite pokemon24;
	[SerializeField]
	private Sprite pokemon25;
	[SerializeField]
	private Sprite pokemon26;
	[SerializeField]
	private Sprite pokemon27;
	[SerializeField]
	private Sprite pokemon28;
	[SerializeField]
	private Sprite pokemon29;
	[SerializeField]
	private Sprite pokemon30;
	[SerializeField]
	private Sprite pokemon31;
	[SerializeField]
	private Sprite pokemon32;
	[SerializeField]
	private Sprite pokemon33;
	[SerializeField]
	private Sprite pokemon34;
	[SerializeField]
	private Sprite pokemon35;
	[SerializeField]
	private Sprite pokemon36;
	[SerializeField]
	private Sprite pokemon37;
	[SerializeField]
	private Sprite pokemon38;
	[SerializeField]
	private Sprite pokemon39;
	[SerializeField]
	private Sprite pokemon40;
	[SerializeField]
	private Sprite pokemon41;
	[SerializeField]
	private Sprite pokemon42;
	[SerializeField]
	private Sprite pokemon43;
	[SerializeField]
	private Sprite pokemon44;
	[SerializeField]
	private Sprite pokemon45;
	[SerializeField]
	private Sprite pokemon46;
	[SerializeField]
	private Sprite pokemon47;
	[SerializeField]
	private Sprite pokemon48;
	[SerializeField]
	private Sprite pokemon49;
	[SerializeField]
	private Sprite pokemon50;
	[SerializeField]
	private Sprite pokemon51;
	[SerializeField]
	private Sprite pokemon52;
	[SerializeField]
	private Sprite pokemon53;
	[SerializeField]
	private Sprite pokemon54;
	[SerializeField]
	private Sprite pokemon55;
	[SerializeField]
	private Sprite pokemon56;
	[SerializeField]
	private Sprite pokemon57;
	[SerializeField]
	private Sprite pokemon58;
	[SerializeField]
	private Sprite pokemon59;
	[SerializeField]
	private Sprite pokemon60;
	[SerializeField]
	private Sprite pokemon61;
	[SerializeField]
	private Sprite pokemon62;
	[SerializeField]
	private Sprite pokemon63;
	[SerializeField]
	private Sprite pokemon64;
	[SerializeField]
	private Sprite pokemon65;
	[SerializeField]
	private Sprite pokemon66;
	[SerializeField]
	private Sprite pokemon67;
	[SerializeField]
	private Sprite pokemon68;
	[SerializeField]
	private Sprite pokemon69;
	[SerializeField]
	private Sprite pokemon70;
	[SerializeField]
	private Sprite pokemon71;
	[SerializeField]
	private Sprite pokemon72;
	[SerializeField]
	private Sprite pokemon73;
	[SerializeField]
	private Sprite pokemon74;
	[SerializeField]
	private Sprite pokemon75;
	[SerializeField]
	private Sprite pokemon76;
	[SerializeField]
	private Sprite pokemon77;
	[SerializeField]
	private Sprite pokemon78;
	[SerializeField]
	private Sprite pokemon79;
	[SerializeField]
	private Sprite pokemon80;
	[SerializeField]
	private Sprite pokemon81;
	[SerializeField]
	private Sprite pokemon82;
	[SerializeField]
	private Sprite pokemon83;
	[SerializeField]
	private Sprite pokemon84;
	[SerializeField]
	private Sprite pokemon85;
	[SerializeField]
	private Sprite pokemon86;
	[SerializeField]
	private Sprite pokemon87;
	[SerializeField]
	private Sprite pokemon88;
	[SerializeField]
	private Sprite pokemon89;
	[SerializeField]
	private Sprite pokemon90;
	[SerializeField]
	private Sprite pokemon91;
	[SerializeField]
	private Sprite pokemon92;
	[SerializeField]
	private Sprite pokemon93;
	[SerializeField]
	private Sprite pokemon94;
	[SerializeField]
	private Sprite pokemon95;
	[SerializeField]
	private Sprite pokemon96;
	[SerializeField]
	private Sprite pokemon97;
	[SerializeField]
	private Sprite pokemon98;
	[SerializeField]
	private Sprite pokemon99;
	[SerializeField]
	private Sprite pokemon100;
	[SerializeField]
	private Sprite pokemon101;
	[SerializeField]
	private Sprite pokemon102;
	[SerializeField]
	private Sprite pokemon103;
	[SerializeField]
	private Sprite pokemon104;
	[SerializeField]
	private Sprite pokemon105;
	[SerializeField]
	private Sprite pokemon106;
	[SerializeField]
	private Sprite pokemon107;
	[SerializeField]
	private Sprite pokemon108;
	[SerializeField]
	private Sprite pokemon109;
	[SerializeField]
	private Sprite pokemon110;
	[SerializeField]
	private Sprite pokemon111;
	[SerializeField]
	private Sprite pokemon112;
	[SerializeField]
	private Sprite pokemon113;
	[SerializeField]
	private Sprite pokemon114;
	[SerializeField]
	private Sprite pokemon115;
	[SerializeField]
	private Sprite pokemon116;
	[SerializeField]
	private Sprite pokemon117;
	[SerializeField]
	private Sprite pokemon118;
	[SerializeField]
	private Sprite pokemon119;
	[SerializeField]
	private Sprite pokemon120;
	[SerializeField]
	private Sprite pokemon121;
	[SerializeField]
	private Sprite pokemon122;
	[SerializeField]
	private Sprite pokemon123;
	[SerializeField]
	private Sprite pokemon124;
	[SerializeField]
	private Sprite pokemon125;
	[SerializeField]
	private Sprite pokemon126;
	[SerializeField]
	private Sprite pokemon127;
	[SerializeField]
	private Sprite pokemon128;
	[SerializeField]
	private Sprite pokemon129;
	[SerializeField]
	private Sprite pokemon130;
	[SerializeField]
	private Sprite pokemon131;
	[SerializeField]
	private Sprite pokemon132;
	[SerializeField]
	private Sprite pokemon133;
	[SerializeField]
	private Sprite pokemon134;
	[SerializeField]
	private Sprite pokemon135;
	[SerializeField]
	private Sprite pokemon136;
	[SerializeField]
	private Sprite pokemon137;
	[SerializeField]
	private Sprite pokemon138;
	[SerializeField]
	private Sprite pokemon139;
	[SerializeField]
	private Sprite pokemon140;
	[SerializeField]
	private Sprite pokemon141;
	[SerializeField]
	private Sprite pokemon142;
	[SerializeField]
	private Sprite pokemon143;
	[SerializeField]
	private Sprite pokemon144;
	[SerializeField]
	private Sprite pokemon145;
	[SerializeField]
	private Sprite pokemon146;
	[SerializeField]
	private Sprite pokemon147;
	[SerializeField]
	private Sprite pokemon148;
	[SerializeField]
	private Sprite pokemon149;
	[SerializeField]
	private Sprite pokemon150;
	[SerializeField]
	private Sprite pokemon151;

	#endregion

	/// <summary>
	/// Renderer on this same object, taken in Awake. ChoosePokemon writes its sprite.
	/// </summary>
	SpriteRenderer spRenderer;
	/// <summary>
	/// Number picked last by ChoosePokemon, from 1 to 151. It stays as it was when ChoosePokemon
	/// gets a numVideo it does not handle.
	/// </summary>
	int numPokemon;

	#region Listas

	/// <summary>
	/// Scale classes. ChoosePokemon tests them from listaBiggest down to listaSmallest and uses the
	/// first one holding the number. Every entry is the number written as a decimal string, because
	/// lookups go through numPokemon.ToString().
	/// </summary>
	private ArrayList listaBiggest;
	private ArrayList listaBig;
	private ArrayList listaMedium;
	private ArrayList listaNormal;
	private ArrayList listaSmall;
	private ArrayList listaSmaller;
	private ArrayList listaSmallest;

	/// <summary>
	/// Rarity tiers used by the weighted draw and by FindPokemon. A number's tier decides whether a
	/// draw is kept, rerolled or kept with some chance. The legendary tier is only ever rejected
	/// and never reported as a label.
	/// </summary>
	private ArrayList listaNivelComuns;
	private ArrayList listaNivelMedios;
	private ArrayList listaNivelRaros;
	private ArrayList listaNivelMuitoRaros;
	private ArrayList listaNivelEspeciais;
	private ArrayList listaNivelLendarios;

	/// <summary>
	/// Element types read only by GetTypePokemon. The first list, in that method's order, that
	/// holds the number gives the label.
	/// </summary>
	private ArrayList listaEver;
	private ArrayList listaWater;
	private ArrayList listaLeaf;
	private ArrayList listaDusk;
	private ArrayList listaMoon;
	private ArrayList listaFire;
	private ArrayList listaShiny;
	private ArrayList listaThunder;
	private ArrayList listaDawn;
	private ArrayList listaSun;

	#endregion

	/// <summary>
	/// Object tagged BigEgg and its component. ChoosePokemon reads NumeroFase from the component on
	/// every call to choose the draw rules.
	/// </summary>
	private GameObject bigEgg;
	private BigEgg bigEggClass;

	/// <summary>
	/// Builds every lookup list before any Start or Update runs. The renderer and BigEgg references
	/// taken here must exist before ChoosePokemon, FindPokemon or GetTypePokemon is called.
	/// </summary>
	void Awake()
	{

		// Requires a SpriteRenderer on the same GameObject. Without one spRenderer is null and
		// setting the sprite in ChoosePokemon throws.
		spRenderer = GetComponent<SpriteRenderer> ();
		
		#region Adicionando na Lista
		// The lists must be created before the AddToList calls below, because AddToList only
		// appends and does not create them.
		listaBiggest = new ArrayList();
		listaBig = new ArrayList();
		listaMedium = new ArrayList();
		listaNormal = new ArrayList();
		listaSmall = new ArrayList();
		listaSmaller = new ArrayList();
		listaSmallest = new ArrayList();

		listaNivelComuns = new ArrayList ();
		listaNivelMedios = new ArrayList ();
		listaNivelRaros = new ArrayList ();
		listaNivelMuitoRaros = new ArrayList ();
		listaNivelEspeciais = new ArrayList ();
		listaNivelLendarios = new ArrayList ();

		listaEver = new ArrayList();
		listaWater = new ArrayList();
		listaLeaf = new ArrayList();
		listaDusk = new ArrayList();
		listaMoon = new ArrayList();
		listaFire = new ArrayList();
		listaShiny = new ArrayList();
		listaThunder = new ArrayList();
		listaSun = new ArrayList();
		listaDawn = new ArrayList();

		// The numbers go in as strings, so a later lookup only matches the exact decimal text,
		// such as "7" and never "07". A number placed in two scale lists takes the first match in
		// ChoosePokemon. 64 and 67 are in both listaNormal and listaSmall and therefore get the
		// listaNormal scale.
		AddToList(listaBiggest, new string[] {"1", "4", "7", "13", "15", "16", "39", "116", "133"});
		AddToList(listaBig, new string[] {"9", "11", "12", "25", "27", "43", "50", "54", "58", "91", "134", "135", "136", "150"});
		AddToList(listaMedium, new string[] {"2", "3", "5", "6", "8", "14", "17", "18", "28", "30", "37", "38", "41", "44", "55", "59", "66", "80", "84", "94", "117", "119", "125", "126", "127", "129", "151"});
		AddToList(listaNormal, new string[] {"63", "64", "67", "85", "95", "100", "101", "111", "118", "121", "131", "144", "146"});
		AddToList(listaSmall, new string[] {"10", "21", "26", "23", "29", "32", "33", "35", "45", "46", "64", "67", "68", "69", "72", "73", "74", "75", "76", "81", "82", "110", "112", "130", "145", "147"});
		AddToList(listaSmaller, new string[] {"19", "20", "22", "24", "31", "34", "36", "40", "42", "47", "48", "49", "51", "60", "61", "70", "79", "86", "87", "89", "90", "92", "96", "98", "102", "104", "113", "114", "120", "132", "137", "138", "139", "140", "148"});
		AddToList(listaSmallest, new string[] {"52", "53", "56", "57", "62", "65", "71", "77", "78", "83", "88", "93", "97", "99", "103", "105", "106", "107", "108", "109", "115", "122", "123", "124", "128", "141", "142", "143", "149"});

		// Tier membership drives the draw. In the normal path a number in none of these tiers is
		// rejected in the early phases, and one in listaNivelLendarios is rejected in every phase.
		AddToList (listaNivelComuns, new string[] {"10", "13", "16",  "19",  "21",  "23",  "27",  "29",  "32",  "41",  "43", "60", "69", "84", "109", "120", "129", "133"});
		AddToList (listaNivelMedios, new string[] {"1", "4", "7", "11", "14", "17", "30", "33", "35", "37", "44", "46", "48", "50", "52", "54", "58", "63", "66", "70", "72", "74", "79", "81", "86", "92", "96", "98", "100", "102", "116", "118"});
		AddToList (listaNivelRaros, new string[] {"2", "5", "8", "12", "15", "20", "24", "28", "36", "39", "42", "47", "49", "51", "71", "56", "61", "64", "67", "75", "77", "85", "87", "88", "90", "93", "99", "101", "110", "111", "138", "140", "147"});
		AddToList (listaNivelMuitoRaros, new string[] {"3", "6", "9", "26", "22", "18", "25", "31", "34", "38", "40", "45", "55", "53", "57", "59", "62", "65", "68", "73", "76", "78", "80", "82", "89", "91", "94", "95", "97", "103", "104", "106", "107", "108", "112", "113", "114", "117", "119", "121", "127", "134", "135", "136", "148"});
		AddToList (listaNivelEspeciais, new string[] {"83", "105", "115", "122",  "123", "124",  "125", "126", "128", "130", "131", "137", "139", "141", "142", "143", "149"});
		AddToList (listaNivelLendarios, new string[] {"132", "144", "145", "146", "150", "151"});

		// The order of these lists matters only for a number listed in more than one of them,
		// since GetTypePokemon returns the first type it finds.
		AddToList(listaEver, new string[] {"16","19", "21", "84", "133","17", "52", "66", "20", "56", "67", "85", "22","18", "53", "57", "68", "106", "107", "108", "113", "83", "115", "128", "137", "143", "132"});
		AddToList(listaWater, new string[] {"60", "120", "129", "7", "54", "72", "79", "86", "98", "116", "118", "8", "61", "87", "90", "99", "138", "140", "9", "55", "62", "73", "80", "91", "117", "119", "121", "134", "130", "139", "141"});
		AddToList(listaLeaf, new string[] {"10", "13", "43", "69", "1", "11", "14", "44", "46", "48", "70", "102", "2", "12", "15", "47", "49", "71", "3", "45", "103", "114", "127", "123"});
		AddToList(listaDusk, new string[] {"23", "29", "32", "41","109", "30", "33", "92", "24", "42", "88", "93", "110", "31", "34", "89", "94"});
		AddToList(listaMoon, new string[] {"27", "50", "28", "51", "75", "111", "74", "76", "95", "104", "112", "105", "142"});
		AddToList(listaFire, new string[] {"4", "37", "58", "5", "77", "6", "38", "59", "78", "136", "126", "146"});
		AddToList(listaShiny, new string[] {"35", "63", "96", "36", "39", "64", "40", "65", "97", "150", "151"});
		AddToList(listaThunder, new string[] {"81", "100", "101","26", "25", "82", "135", "125",  "145"});
		AddToList(listaDawn, new string[] {"122", "124", "131", "144"});
		AddToList(listaSun, new string[] {"147", "148", "149"});
		#endregion

		// Requires an active object tagged BigEgg that carries a BigEgg component.
		// FindGameObjectWithTag returns null when there is none, and the GetComponent call on the
		// next line then throws.
		bigEgg = GameObject.FindGameObjectWithTag ("BigEgg");
		bigEggClass = bigEgg.GetComponent<BigEgg> ();

	}

	/// <summary>
	/// Swings the sprite like a pendulum. Starting from 0, angle climbs by 0.2 a frame until it
	/// passes 3, then falls by 0.2 a frame until it drops below -2, and repeats. The two turning
	/// points differ, so the swing leans further one way than the other.
	/// </summary>
	void Update () {

		if(!copia){
			if(movendoEsquerda){

				// The flip is checked after the step, so angle overshoots the limit by up to one
				// step before it turns back.
				angle += velocidade;
				if(angle > 3.0f){
					movendoEsquerda = false;
				}

			} else {

				angle -= velocidade;
				if(angle < -2.0f){
					movendoEsquerda = true;
				}

			}
			this.transform.rotation = Quaternion.Euler(0, 0, angle); //Mexe a carinha de pokemon no estilo rolling stone, indo para um lado e para o outro com um pequeno delay no final.		
		}
	}

	/// <summary>
	/// Appends each string to the list in the order given. Duplicates are kept as they are, and an
	/// empty array adds nothing.
	/// </summary>
	private void AddToList(ArrayList listaPokemons, params string[] list){
		for(int i = 0; i < list.Length; i++){
			listaPokemons.Add (list[i]);
		}
	}

    /// <summary>
    /// Shortcut for the normal phase-weighted draw, the same as passing numVideo 0.
    /// </summary>
    public void ChoosePokemon(){
        ChoosePokemon(0);
    }

	/// <summary>
	/// Picks a number and then applies its sprite, flags and scale. With numVideo 0 it draws by
	/// phase and rerolls by calling itself again with the same argument until a pick is accepted.
	/// After that nested call returns, this call goes on and applies the sprite and scale again for
	/// whatever number the nested call left in numPokemon, which gives the same result. Each nested
	/// call draws a fresh valor, so the acceptance odds below hold for each attempt.
	/// </summary>
	public void ChoosePokemon(int numVideo){

		#region Pokemon Video Normal
		if (numVideo == 0) { //Videos para Desbloquear.
			// A single uniform draw in [0, 1] per attempt. It is used both for the phase 100 coin
			// flip and for every keep-or-reroll test below.
			float valor = Random.value;
			// Phases that are not a multiple of 50, plus phase 50 itself, use a uniform draw. The
			// integer overload of Random.Range excludes its upper bound, so the result runs from 1
			// to 149. Phase 100 is a coin flip between two fixed numbers. Other multiples of 50,
			// such as 150 or 200, draw from the special tier.
			if (bigEggClass.NumeroFase % 50 != 0 || bigEggClass.NumeroFase == 50) {
                // Uniform over 1 to 149, before tier filtering.
                numPokemon = Random.Range (1, 150);
			} else if (bigEggClass.NumeroFase == 100) {
				if (valor <= 0.5) {
					numPokemon = 149; //Dragonite
				} else {
					numPokemon = 143; //Snorlax
				}
			} else {
				//Níveis especiais			
				numPokemon = int.Parse (listaNivelEspeciais [Random.Range (0, listaNivelEspeciais.Count)].ToString ());
			}

			// Both flags are cleared on every attempt, so only the accepted attempt's outcome
			// survives.
			ehRaro = false;
			ehMuitoRaro = false;

			// Membership in each tier, found by string lookup. A number can be in more than one
			// tier, and the branches below test these flags in a fixed order.
			bool nivelComum = !(listaNivelComuns.IndexOf (numPokemon.ToString ()) == -1);
			bool nivelMedio = !(listaNivelMedios.IndexOf (numPokemon.ToString ()) == -1);
			bool nivelRaro = !(listaNivelRaros.IndexOf (numPokemon.ToString ()) == -1);
			bool nivelMuitoRaro = !(listaNivelMuitoRaros.IndexOf (numPokemon.ToString ()) == -1);
			bool nivelEspecial = !(listaNivelEspeciais.IndexOf (numPokemon.ToString ()) == -1);
			bool nivelLendario = !(listaNivelLendarios.IndexOf (numPokemon.ToString ()) == -1);

			// Legendary numbers are always rerolled here, so this path never keeps one. From the
			// uniform draw this rejects 132, 144, 145 and 146.
			if (nivelLendario) {
				ChoosePokemon(numVideo);
			} else {
				// Phases 1 to 3 accept only common or medium numbers. A medium pick is kept only
				// when valor is at least 0.5, so about half of medium draws are rerolled. Common
				// picks are always kept.
				if (bigEggClass.NumeroFase <= 3) {
					if (!nivelComum && !nivelMedio) {
						ChoosePokemon (numVideo);
					} else if (nivelMedio && valor < 0.5) {
						ChoosePokemon (numVideo);
					}
				} else if (bigEggClass.NumeroFase <= 15) {
					if (!nivelComum && !nivelMedio && !nivelRaro) {
						ChoosePokemon (numVideo);
					} else if (nivelMedio && valor < 0.5) { //Diminiu porque eram lixo.
						ChoosePokemon (numVideo);
					} else if (nivelRaro && valor < 0.8) { //Aumentou porque eram lixo.
						ChoosePokemon (numVideo);
					}
				} else if (bigEggClass.NumeroFase < 100) {
					if (nivelEspecial) {
						ChoosePokemon (numVideo);
					} else if (nivelMuitoRaro) {
						if (valor < 0.98f) { //Probabilidade de 2 em 100.
							ChoosePokemon (numVideo);
						} else {
							ehRaro = true;
						}
					} else if (bigEggClass.NumeroFase <= 50) {
						if (nivelMedio && valor < 0.5) {
							ChoosePokemon (numVideo);
						} else if (nivelRaro && valor < 0.8) {
							ChoosePokemon (numVideo);
						}
					} else if (bigEggClass.NumeroFase < 100) {
						if (nivelMedio && valor < 0.6) {
							ChoosePokemon (numVideo);
						} else if (nivelRaro && valor < 0.75) {
							ChoosePokemon (numVideo);
						}
					}					
				} else if (bigEggClass.NumeroFase == 100 || (bigEggClass.NumeroFase % 50 == 0)) {

                	ehRaro = true;
					ehMuitoRaro = true;

				} else if (bigEggClass.NumeroFase > 100 && bigEggClass.NumeroFase < 150) {
					if (nivelEspecial) {
						ChoosePokemon (numVideo);
					} else if (nivelMedio && valor < 0.65) {
						ChoosePokemon (numVideo);
					} else if (nivelRaro && valor < 0.7) {
						ChoosePokemon (numVideo);
                    } else if (nivelMuitoRaro) {
						if (valor < 0.98) { //Probabilidade de 2 em 100.
							ChoosePokemon (numVideo);
						} else {
							ehRaro = true;
						}
					}
				} else if (bigEggClass.NumeroFase > 150) {
					if (nivelEspecial) {
						ChoosePokemon (numVideo);
					} else if (nivelMedio && valor < 0.65) {
						ChoosePokemon (numVideo);
					} else if (nivelRaro && valor < 0.7) {
						ChoosePokemon (numVideo);
                    } else if (nivelMuitoRaro) {
						if (valor < 0.98) { //Probabilidade de 2 em 100.
							ChoosePokemon (numVideo);
						} else {
							ehRaro = true;
						}
					}
				}
			}
		}
		#endregion

		#region Pokemon Legenda
		else if(numVideo == 5){

			// numVideo 5 takes a uniform pick from the rare tier with no phase check and no
			// reroll, and clears both flags.
			numPokemon = int.Parse(listaNivelRaros[Random.Range(0, listaNivelRaros.Count)].ToString());
			ehRaro = false;
			ehMuitoRaro = false;

		} else if(numVideo == 15 || numVideo == 30 || numVideo == 50){

			// numVideo 15, 30 and 50 pick from the very rare tier and mark the result as rare but
			// not very rare.
			numPokemon = int.Parse(listaNivelMuitoRaros[Random.Range(0, listaNivelMuitoRaros.Count)].ToString());
			ehRaro = true;
			ehMuitoRaro = false;

		} else if(numVideo == 100) {

			// numVideo 100 picks from the special tier and sets both flags. Any other nonzero
			// numVideo skips every branch, leaving numPokemon and both flags as they were, and
			// only reapplies the sprite and scale below.
			numPokemon = int.Parse(listaNivelEspeciais[Random.Range(0, listaNivelEspeciais.Count)].ToString());
			ehRaro = true;
			ehMuitoRaro = true;

		} 
		#endregion
		// Maps numPokemon to the sprite field with the same number. A value outside 1 to 151
		// matches no branch and leaves the current sprite on the renderer.
		if (numPokemon == 1) {
			spRenderer.sprite = pokemon1;
		} else if (numPokemon == 2) {
			spRenderer.sprite = pokemon2;
		} else if (numPokemon == 3) {
			spRenderer.sprite = pokemon3;
		} else if (numPokemon == 4) {
			spRenderer.sprite = pokemon4;
		} else if (numPokemon == 5) {
			spRenderer.sprite = pokemon5;
		} else if (numPokemon == 6) {
			spRenderer.sprite = pokemon6;
		} else if (numPokemon == 7) {
			spRenderer.sprite = pokemon7;
		} else if (numPokemon == 8) {
			spRenderer.sprite = pokemon8;
		} else if (numPokemon == 9) {
			spRenderer.sprite = pokemon9;
		} else if (numPokemon == 10) {
			spRenderer.sprite = pokemon10;
		} else if (numPokemon == 11) {
			spRenderer.sprite = pokemon11;
		} else if (numPokemon == 12) {
			spRenderer.sprite = pokemon12;
		} else if (numPokemon == 13) {
			spRenderer.sprite = pokemon13;
		} else if (numPokemon == 14) {
			spRenderer.sprite = pokemon14;
		} else if (numPokemon == 15) {
			spRenderer.sprite = pokemon15;
		} else if (numPokemon == 16) {
			spRenderer.sprite = pokemon16;
		} else if (numPokemon == 17) {
			spRenderer.sprite = pokemon17;
		} else if (numPokemon == 18) {
			spRenderer.sprite = pokemon18;
		} else if (numPokemon == 19) {
			spRenderer.sprite = pokemon19;
		} else if (numPokemon == 20) {
			spRenderer.sprite = pokemon20;
		} else if (numPokemon == 21) {
			spRenderer.sprite = pokemon21;
		} else if (numPokemon == 22) {
			spRenderer.sprite = pokemon22;
		} else if (numPokemon == 23) {
			spRenderer.sprite = pokemon23;
		} else if (numPokemon == 24) {
			spRenderer.sprite = pokemon24;
		} else if (numPokemon == 25) {
			spRenderer.sprite = pokemon25;
		} else if (numPokemon == 26) {
			spRenderer.sprite = pokemon26;
		} else if (numPokemon == 27) {
			spRenderer.sprite = pokemon27;
		} else if (numPokemon == 28) {
			spRenderer.sprite = pokemon28;
		} else if (numPokemon == 29) {
			spRenderer.sprite = pokemon29;
		} else if (numPokemon == 30) {
			spRenderer.sprite = pokemon30;
		} else if (numPokemon == 31) {
			spRenderer.sprite = pokemon31;
		} else if (numPokemon == 32) {
			spRenderer.sprite = pokemon32;
		} else if (numPokemon == 33) {
			spRenderer.sprite = pokemon33;
		} else if (numPokemon == 34) {
			spRenderer.sprite = pokemon34;
		} else if (numPokemon == 35) {
			spRenderer.sprite = pokemon35;
		} else if (numPokemon == 36) {
			spRenderer.sprite = pokemon36;
		} else if (numPokemon == 37) {
			spRenderer.sprite = pokemon37;
		} else if (numPokemon == 38) {
			spRenderer.sprite = pokemon38;
		} else if (numPokemon == 39) {
			spRenderer.sprite = pokemon39;
		} else if (numPokemon == 40) {
			spRenderer.sprite = pokemon40;
		} else if (numPokemon == 41) {
			spRenderer.sprite = pokemon41;
		} else if (numPokemon == 42) {
			spRenderer.sprite = pokemon42;
		} else if (numPokemon == 43) {
			spRenderer.sprite = pokemon43;
		} else if (numPokemon == 44) {
			spRenderer.sprite = pokemon44;
		} else if (numPokemon == 45) {
			spRenderer.sprite = pokemon45;
		} else if (numPokemon == 46) {
			spRenderer.sprite = pokemon46;
		} else if (numPokemon == 47) {
			spRenderer.sprite = pokemon47;
		} else if (numPokemon == 48) {
			spRenderer.sprite = pokemon48;
		} else if (numPokemon == 49) {
			spRenderer.sprite = pokemon49;
		} else if (numPokemon == 50) {
			spRenderer.sprite = pokemon50;
		} else if (numPokemon == 51) {
			spRenderer.sprite = pokemon51;
		} else if (numPokemon == 52) {
			spRenderer.sprite = pokemon52;
		} else if (numPokemon == 53) {
			spRenderer.sprite = pokemon53;
		} else if (numPokemon == 54) {
			spRenderer.sprite = pokemon54;
		} else if (numPokemon == 55) {
			spRenderer.sprite = pokemon55;
		} else if (numPokemon == 56) {
			spRenderer.sprite = pokemon56;
		} else if (numPokemon == 57) {
			spRenderer.sprite = pokemon57;
		} else if (numPokemon == 58) {
			spRenderer.sprite = pokemon58;
		} else if (numPokemon == 59) {
			spRenderer.sprite = pokemon59;
		} else if (numPokemon == 60) {
			spRenderer.sprite = pokemon60;
		} else if (numPokemon == 61) {
			spRenderer.sprite = pokemon61;
		} else if (numPokemon == 62) {
			spRenderer.sprite = pokemon62;
		} else if (numPokemon == 63) {
			spRenderer.sprite = pokemon63;
		} else if (numPokemon == 64) {
			spRenderer.sprite = pokemon64;
		} else if (numPokemon == 65) {
			spRenderer.sprite = pokemon65;
		} else if (numPokemon == 66) {
			spRenderer.sprite = pokemon66;
		} else if (numPokemon == 67) {
			spRenderer.sprite = pokemon67;
		} else if (numPokemon == 68) {
			spRenderer.sprite = pokemon68;
		} else if (numPokemon == 69) {
			spRenderer.sprite = pokemon69;
		} else if (numPokemon == 70) {
			spRenderer.sprite = pokemon70;
		} else if (numPokemon == 71) {
			spRenderer.sprite = pokemon71;
		} else if (numPokemon == 72) {
			spRenderer.sprite = pokemon72;
		} else if (numPokemon == 73) {
			spRenderer.sprite = pokemon73;
		} else if (numPokemon == 74) {
			spRenderer.sprite = pokemon74;
		} else if (numPokemon == 75) {
			spRenderer.sprite = pokemon75;
		} else if (numPokemon == 76) {
			spRenderer.sprite = pokemon76;
		} else if (numPokemon == 77) {
			spRenderer.sprite = pokemon77;
		} else if (numPokemon == 78) {
			spRenderer.sprite = pokemon78;
		} else if (numPokemon == 79) {
			spRenderer.sprite = pokemon79;
		} else if (numPokemon == 80) {
			spRenderer.sprite = pokemon80;
		} else if (numPokemon == 81) {
			spRenderer.sprite = pokemon81;
		} else if (numPokemon == 82) {
			spRenderer.sprite = pokemon82;
		} else if (numPokemon == 83) {
			spRenderer.sprite = pokemon83;
		} else if (numPokemon == 84) {
			spRenderer.sprite = pokemon84;
		} else if (numPokemon == 85) {
			spRenderer.sprite = pokemon85;
		} else if (numPokemon == 86) {
			spRenderer.sprite = pokemon86;
		} else if (numPokemon == 87) {
			spRenderer.sprite = pokemon87;
		} else if (numPokemon == 88) {
			spRenderer.sprite = pokemon88;
		} else if (numPokemon == 89) {
			spRenderer.sprite = pokemon89;
		} else if (numPokemon == 90) {
			spRenderer.sprite = pokemon90;
		} else if (numPokemon == 91) {
			spRenderer.sprite = pokemon91;
		} else if (numPokemon == 92) {
			spRenderer.sprite = pokemon92;
		} else if (numPokemon == 93) {
			spRenderer.sprite = pokemon93;
		} else if (numPokemon == 94) {
			spRenderer.sprite = pokemon94;
		} else if (numPokemon == 95) {
			spRenderer.sprite = pokemon95;
		} else if (numPokemon == 96) {
			spRenderer.sprite = pokemon96;
		} else if (numPokemon == 97) {
			spRenderer.sprite = pokemon97;
		} else if (numPokemon == 98) {
			spRenderer.sprite = pokemon98;
		} else if (numPokemon == 99) {
			spRenderer.sprite = pokemon99;
		} else if (numPokemon == 100) {
			spRenderer.sprite = pokemon100;
		} else if (numPokemon == 101) {
			spRenderer.sprite = pokemon101;
		} else if (numPokemon == 102) {
			spRenderer.sprite = pokemon102;
		} else if (numPokemon == 103) {
			spRenderer.sprite = pokemon103;
		} else if (numPokemon == 104) {
			spRenderer.sprite = pokemon104;
		} else if (numPokemon == 105) {
			spRenderer.sprite = pokemon105;
		} else if (numPokemon == 106) {
			spRenderer.sprite = pokemon106;
		} else if (numPokemon == 107) {
			spRenderer.sprite = pokemon107;
		} else if (numPokemon == 108) {
			spRenderer.sprite = pokemon108;
		} else if (numPokemon == 109) {
			spRenderer.sprite = pokemon109;
		} else if (numPokemon == 110) {
			spRenderer.sprite = pokemon110;
		} else if (numPokemon == 111) {
			spRenderer.sprite = pokemon111;
		} else if (numPokemon == 112) {
			spRenderer.sprite = pokemon112;
		} else if (numPokemon == 113) {
			spRenderer.sprite = pokemon113;
		} else if (numPokemon == 114) {
			spRenderer.sprite = pokemon114;
		} else if (numPokemon == 115) {
			spRenderer.sprite = pokemon115;
		} else if (numPokemon == 116) {
			spRenderer.sprite = pokemon116;
		} else if (numPokemon == 117) {
			spRenderer.sprite = pokemon117;
		} else if (numPokemon == 118) {
			spRenderer.sprite = pokemon118;
		} else if (numPokemon == 119) {
			spRenderer.sprite = pokemon119;
		} else if (numPokemon == 120) {
			spRenderer.sprite = pokemon120;
		} else if (numPokemon == 121) {
			spRenderer.sprite = pokemon121;
		} else if (numPokemon == 122) {
			spRenderer.sprite = pokemon122;
		} else if (numPokemon == 123) {
			spRenderer.sprite = pokemon123;
		} else if (numPokemon == 124) {
			spRenderer.sprite = pokemon124;
		} else if (numPokemon == 125) {
			spRenderer.sprite = pokemon125;
		} else if (numPokemon == 126) {
			spRenderer.sprite = pokemon126;
		} else if (numPokemon == 127) {
			spRenderer.sprite = pokemon127;
		} else if (numPokemon == 128) {
			spRenderer.sprite = pokemon128;
		} else if (numPokemon == 129) {
			spRenderer.sprite = pokemon129;
		} else if (numPokemon == 130) {
			spRenderer.sprite = pokemon130;
		} else if (numPokemon == 131) {
			spRenderer.sprite = pokemon131;
		} else if (numPokemon == 132) {
			spRenderer.sprite = pokemon132;
		} else if (numPokemon == 133) {
			spRenderer.sprite = pokemon133;
		} else if (numPokemon == 134) {
			spRenderer.sprite = pokemon134;
		} else if (numPokemon == 135) {
			spRenderer.sprite = pokemon135;
		} else if (numPokemon == 136) {
			spRenderer.sprite = pokemon136;
		} else if (numPokemon == 137) {
			spRenderer.sprite = pokemon137;
		} else if (numPokemon == 138) {
			spRenderer.sprite = pokemon138;
		} else if (numPokemon == 139) {
			spRenderer.sprite = pokemon139;
		} else if (numPokemon == 140) {
			spRenderer.sprite = pokemon140;
		} else if (numPokemon == 141) {
			spRenderer.sprite = pokemon141;
		} else if (numPokemon == 142) {
			spRenderer.sprite = pokemon142;
		} else if (numPokemon == 143) {
			spRenderer.sprite = pokemon143;
		} else if (numPokemon == 144) {
			spRenderer.sprite = pokemon144;
		} else if (numPokemon == 145) {
			spRenderer.sprite = pokemon145;
		} else if (numPokemon == 146) {
			spRenderer.sprite = pokemon146;
		} else if (numPokemon == 147) {
			spRenderer.sprite = pokemon147;
		} else if (numPokemon == 148) {
			spRenderer.sprite = pokemon148;
		} else if (numPokemon == 149) {
			spRenderer.sprite = pokemon149;
		} else if (numPokemon == 150) {
			spRenderer.sprite = pokemon150;
		} else if (numPokemon == 151) {
			spRenderer.sprite = pokemon151;
        }

		#region Alterar Tamanho
		// Starts from the current scale, so a number that is in none of the scale lists keeps
		// whatever size the last pick left.
		Vector3 newScale = this.transform.localScale;
		// The tests run from largest to smallest list and stop at the first hit. For example, 64
		// is in both listaNormal and listaSmall and gets 0.42, not 0.5. All three axes get the
		// same factor, so the sprite's proportions are kept.
		if (listaBiggest.IndexOf(numPokemon.ToString()) != -1){
			//1, 4, 7, 13, 15, 16, 39, 116, 133
			newScale.x = 0.22f;
			newScale.y = 0.22f;
			newScale.z = 0.22f;
		} else if (listaBig.IndexOf(numPokemon.ToString()) != -1){
			//9, 11, 12, 25, 27, 43, 50, 54, 58, 91, 134, 135, 136, 150
			newScale.x = 0.28f;
			newScale.y = 0.28f;
			newScale.z = 0.28f;
		} else if (listaMedium.IndexOf(numPokemon.ToString()) != -1){
			//2, 3, 5, 6, 8, 14, 17, 18, 28, 30, 37, 38, 41, 44, 55, 59, 66, 80, 84, 94, 117, 119, 125, 126, 127, 129, 151
			newScale.x = 0.35f;
			newScale.y = 0.35f;
			newScale.z = 0.35f;
		} else if (listaNormal.IndexOf(numPokemon.ToString()) != -1){
			//63, 64, 67, 85, 95, 100, 101, 111, 118, 121, 131, 144, 146
			newScale.x = 0.42f;
			newScale.y = 0.42f;
			newScale.z = 0.42f;
		} else if (listaSmall.IndexOf(numPokemon.ToString()) != -1){
			//10, 21, 26, 23, 29, 32, 33, 35, 45, 46, 64, 67, 68, 69, 72, 73, 74, 75, 76, 81, 82, 110, 112, 130, 145, 147
			newScale.x = 0.5f;
			newScale.y = 0.5f;
			newScale.z = 0.5f;
		} else if (listaSmaller.IndexOf(numPokemon.ToString()) != -1){
			//19, 20, 22, 24, 31, 34, 36, 40, 42, 47, 48, 49, 51, 60, 61, 70, 79, 86, 87, 89, 90, 92, 96, 98, 102, 104, 113, 114, 120, 132, 137, 138, 139, 140, 148
			newScale.x = 0.75f;
			newScale.y = 0.75f;
			newScale.z = 0.75f;
		} else if (listaSmallest.IndexOf(numPokemon.ToString()) != -1){
			//52, 53, 56, 57, 62, 65, 71, 77, 78, 83, 88, 93, 97, 99, 103, 105, 106, 107, 108, 109, 115, 122, 123, 124, 128, 141, 142, 143, 149
			newScale.x = 0.95f;
			newScale.y = 0.95f;
			newScale.z = 0.95f;
		}



		// The scale is written back even when no list matched, which leaves it unchanged.
		this.transform.localScale = newScale;
		#endregion
	}

	/// <summary>
	/// Returns the label of the first rarity tier holding the number, testing common, medium, rare,
	/// very rare and then special. Legendary membership is not checked here, so a number only in
	/// listaNivelLendarios, such as 144, gives an empty string, as does any number in no tier.
	/// </summary>
	public string FindPokemon(int numero){
		if(listaNivelComuns.IndexOf(numero.ToString() ) != -1){
			return "Comuns";
		} else if(listaNivelMedios.IndexOf(numero.ToString() ) != -1){
			return "Médios";
		} else if(listaNivelRaros.IndexOf(numero.ToString() ) != -1){
			return "Raros";
		} else if(listaNivelMuitoRaros.IndexOf(numero.ToString() ) != -1){
			return "Muito Raros";
		} else if(listaNivelEspeciais.IndexOf(numero.ToString() ) != -1){
			return "Especiais";
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the label of the first element type list holding the number, in the order tested
	/// here. Sun is tested before Dawn, which differs from the order the lists were filled in
	/// Awake. A number in none of the lists gives an empty string.
	/// </summary>
	public string GetTypePokemon(int numero){
		if(listaEver.IndexOf(numero.ToString() ) != -1){
			return "Ever";
		} else if(listaWater.IndexOf(numero.ToString() ) != -1){
			return "Water";
		} else if(listaLeaf.IndexOf(numero.ToString() ) != -1){
			return "Leaf";
		} else if(listaDusk.IndexOf(numero.ToString() ) != -1){
			return "Dusk";
		} else if(listaMoon.IndexOf(numero.ToString() ) != -1){
			return "Moon";
		} else if(listaFire.IndexOf(numero.ToString() ) != -1){
			return "Fire";
		} else if(listaShiny.IndexOf(numero.ToString() ) != -1){
			return "Shiny";
		} else if(listaThunder.IndexOf(numero.ToString() ) != -1){
			return "Thunder";
		} else if(listaSun.IndexOf(numero.ToString() ) != -1){
			return "Sun";
		} else if(listaDawn.IndexOf(numero.ToString() ) != -1){
			return "Dawn";
		}

		return string.Empty;
	}

	/// <summary>
	/// Setting this to true freezes the sway in Update at the current angle. Setting it back to
	/// false lets the sway resume from that angle.
	/// </summary>
	public bool Copia{
		get{
			return copia;
		}
		set{
			copia = value;
		}
	}

	/// <summary>
	/// Writing this changes only the stored number. It does not change the sprite, flags or scale,
	/// and a later ChoosePokemon with numVideo 0, 5, 15, 30, 50 or 100 overwrites it.
	/// </summary>
	public int NumPokemon{
		get{
			return numPokemon;
		} set {
			numPokemon = value;
		}
	}

	/// <summary>
	/// Normally written by ChoosePokemon on every handled draw. A value set here lasts only until
	/// the next draw that assigns the flag.
	/// </summary>
	public bool EhRaro{
		get{
			return ehRaro;
		}
		set{
			ehRaro = value;
		}
	}

	/// <summary>
	/// Set together with EhRaro by ChoosePokemon, and cleared by any draw that clears the flags.
	/// </summary>
	public bool EhMuitoRaro{
		get{
			return ehMuitoRaro;
		}
		set{
			ehMuitoRaro = value;
		}
	}

}
