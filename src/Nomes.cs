/*
 * Shows one of 151 Inspector-assigned sprites on this object's SpriteRenderer, picked by the
 * number at the end of a name string. ChooseName strips a seven-character prefix, parses the rest
 * as an integer and assigns the matching field. Numbers outside 1 to 151 leave the sprite as it
 * was.
 */
using UnityEngine;

public class Nomes : MonoBehaviour {

	/// <summary>
	/// Sprite slots filled in the Inspector; the digits in each field name are the number
	/// ChooseName must parse to select it. An empty slot is null, so selecting it leaves the
	/// renderer with no sprite.
	/// </summary>
	[SerializeField]private Sprite pokemon1;
	[SerializeField]private Sprite pokemon2;
	[SerializeField]private Sprite pokemon3;
	[SerializeField]private Sprite pokemon4;
	[SerializeField]private Sprite pokemon5;
	[SerializeField]private Sprite pokemon6;
	[SerializeField]private Sprite pokemon7;
	[SerializeField]private Sprite pokemon8;
	[SerializeField]private Sprite pokemon9;
	[SerializeField]private Sprite pokemon10;
	[SerializeField]private Sprite pokemon11;
	[SerializeField]private Sprite pokemon12;
	[SerializeField]private Sprite pokemon13;
	[SerializeField]private Sprite pokemon14;
	[SerializeField]private Sprite pokemon15;
	[SerializeField]private Sprite pokemon16;
	[SerializeField]private Sprite pokemon17;
	[SerializeField]private Sprite pokemon18;
	[SerializeField]private Sprite pokemon19;
	[SerializeField]private Sprite pokemon20;
	[SerializeField]private Sprite pokemon21;
	[SerializeField]private Sprite pokemon22;
	[SerializeField]private Sprite pokemon23;
	[SerializeField]private Sprite pokemon24;
	[SerializeField]private Sprite pokemon25;
	[SerializeField]private Sprite pokemon26;
	[SerializeField]private Sprite pokemon27;
	[SerializeField]private Sprite pokemon28;
	[SerializeField]private Sprite pokemon29;
	[SerializeField]private Sprite pokemon30;
	[SerializeField]private Sprite pokemon31;
	[SerializeField]private Sprite pokemon32;
	[SerializeField]private Sprite pokemon33;
	[SerializeField]private Sprite pokemon34;
	[SerializeField]private Sprite pokemon35;
	[SerializeField]private Sprite pokemon36;
	[SerializeField]private Sprite pokemon37;
	[SerializeField]private Sprite pokemon38;
	[SerializeField]private Sprite pokemon39;
	[SerializeField]private Sprite pokemon40;
	[SerializeField]private Sprite pokemon41;
	[SerializeField]private Sprite pokemon42;
	[SerializeField]private Sprite pokemon43;
	[SerializeField]private Sprite pokemon44;
	[SerializeField]private Sprite pokemon45;
	[SerializeField]private Sprite pokemon46;
	[SerializeField]private Sprite pokemon47;
	[SerializeField]private Sprite pokemon48;
	[SerializeField]private Sprite pokemon49;
	[SerializeField]private Sprite pokemon50;
	[SerializeField]private Sprite pokemon51;
	[SerializeField]private Sprite pokemon52;
	[SerializeField]private Sprite pokemon53;
	[SerializeField]private Sprite pokemon54;
	[SerializeField]private Sprite pokemon55;
	[SerializeField]private Sprite pokemon56;
	[SerializeField]private Sprite pokemon57;
	[SerializeField]private Sprite pokemon58;
	[SerializeField]private Sprite pokemon59;
	[SerializeField]private Sprite pokemon60;
	[SerializeField]private Sprite pokemon61;
	[SerializeField]private Sprite pokemon62;
	[SerializeField]private Sprite pokemon63;
	[SerializeField]private Sprite pokemon64;
	[SerializeField]private Sprite pokemon65;
	[SerializeField]private Sprite pokemon66;
	[SerializeField]private Sprite pokemon67;
	[SerializeField]private Sprite pokemon68;
	[SerializeField]private Sprite pokemon69;
	[SerializeField]private Sprite pokemon70;
	[SerializeField]private Sprite pokemon71;
	[SerializeField]private Sprite pokemon72;
	[SerializeField]private Sprite pokemon73;
	[SerializeField]private Sprite pokemon74;
	[SerializeField]private Sprite pokemon75;
	[SerializeField]private Sprite pokemon76;
	[SerializeField]private Sprite pokemon77;
	[SerializeField]private Sprite pokemon78;
	[SerializeField]private Sprite pokemon79;
	[SerializeField]private Sprite pokemon80;
	[SerializeField]private Sprite pokemon81;
	[SerializeField]private Sprite pokemon82;
	[SerializeField]private Sprite pokemon83;
	[SerializeField]private Sprite pokemon84;
	[SerializeField]private Sprite pokemon85;
	[SerializeField]private Sprite pokemon86;
	[SerializeField]private Sprite pokemon87;
	[SerializeField]private Sprite pokemon88;
	[SerializeField]private Sprite pokemon89;
	[SerializeField]private Sprite pokemon90;
	[SerializeField]private Sprite pokemon91;
	[SerializeField]private Sprite pokemon92;
	[SerializeField]private Sprite pokemon93;
	[SerializeField]private Sprite pokemon94;
	[SerializeField]private Sprite pokemon95;
	[SerializeField]private Sprite pokemon96;
	[SerializeField]private Sprite pokemon97;
	[SerializeField]private Sprite pokemon98;
	[SerializeField]private Sprite pokemon99;
	[SerializeField]private Sprite pokemon100;
	[SerializeField]private Sprite pokemon101;
	[SerializeField]private Sprite pokemon102;
	[SerializeField]private Sprite pokemon103;
	[SerializeField]private Sprite pokemon104;
	[SerializeField]private Sprite pokemon105;
	[SerializeField]private Sprite pokemon106;
	[SerializeField]private Sprite pokemon107;
	[SerializeField]private Sprite pokemon108;
	[SerializeField]private Sprite pokemon109;
	[SerializeField]private Sprite pokemon110;
	[SerializeField]private Sprite pokemon111;
	[SerializeField]private Sprite pokemon112;
	[SerializeField]private Sprite pokemon113;
	[SerializeField]private Sprite pokemon114;
	[SerializeField]private Sprite pokemon115;
	[SerializeField]private Sprite pokemon116;
	[SerializeField]private Sprite pokemon117;
	[SerializeField]private Sprite pokemon118;
	[SerializeField]private Sprite pokemon119;
	[SerializeField]private Sprite pokemon120;
	[SerializeField]private Sprite pokemon121;
	[SerializeField]private Sprite pokemon122;
	[SerializeField]private Sprite pokemon123;
	[SerializeField]private Sprite pokemon124;
	[SerializeField]private Sprite pokemon125;
	[SerializeField]private Sprite pokemon126;
	[SerializeField]private Sprite pokemon127;
	[SerializeField]private Sprite pokemon128;
	[SerializeField]private Sprite pokemon129;
	[SerializeField]private Sprite pokemon130;
	[SerializeField]private Sprite pokemon131;
	[SerializeField]private Sprite pokemon132;
	[SerializeField]private Sprite pokemon133;
	[SerializeField]private Sprite pokemon134;
	[SerializeField]private Sprite pokemon135;
	[SerializeField]private Sprite pokemon136;
	[SerializeField]private Sprite pokemon137;
	[SerializeField]private Sprite pokemon138;
	[SerializeField]private Sprite pokemon139;
	[SerializeField]private Sprite pokemon140;
	[SerializeField]private Sprite pokemon141;
	[SerializeField]private Sprite pokemon142;
	[SerializeField]private Sprite pokemon143;
	[SerializeField]private Sprite pokemon144;
	[SerializeField]private Sprite pokemon145;
	[SerializeField]private Sprite pokemon146;
	[SerializeField]private Sprite pokemon147;
	[SerializeField]private Sprite pokemon148;
	[SerializeField]private Sprite pokemon149;
	[SerializeField]private Sprite pokemon150;
	/// <summary>
	/// Last slot; 151 is the same ceiling Pokedex uses when it reads saved entries and shades page
	/// slots.
	/// </summary>
	[SerializeField]private Sprite pokemon151;
	
	/// <summary>
	/// Expects a name such as "Pokemon25": the first seven characters are dropped whatever they
	/// are, so only what follows them matters. Substring throws ArgumentOutOfRangeException for
	/// names shorter than seven characters, and int.Parse throws FormatException when the remainder
	/// is empty or not an integer.
	/// </summary>
	public void ChooseName(string nome){
		// Looked up on every call. If the object has no SpriteRenderer, image is null and any
		// matching branch below throws NullReferenceException, while an out-of-range number
		// returns without touching it.
		SpriteRenderer image = GetComponent<SpriteRenderer>();
		// Example: "Pokemon25" gives Substring(7) = "25", so numero is 25 and pokemon25 is shown.
		// Leading zeros are accepted, so "Pokemon007" gives 7.
		int numero = int.Parse(nome.Substring(7));

		// One branch per number, tested in order until one matches, so selecting 151 runs through
		// 151 comparisons. There is no final else, so 0, negative numbers or 152 and above fall
		// through with no change.
		if(numero == 1){
			image.sprite = pokemon1;
		} else if(numero == 2){
			image.sprite = pokemon2;
		}else if(numero == 3){
			image.sprite = pokemon3;
		}else if(numero == 4){
			image.sprite = pokemon4;
		}else if(numero == 5){
			image.sprite = pokemon5;
		}else if(numero == 6){
			image.sprite = pokemon6;
		}else if(numero == 7){
			image.sprite = pokemon7;
		}else if(numero == 8){
			image.sprite = pokemon8;
		}else if(numero == 9){
			image.sprite = pokemon9;
		}else if(numero == 10){
			image.sprite = pokemon10;
		}else if(numero == 11){
			image.sprite = pokemon11;
		}else if(numero == 12){
			image.sprite = pokemon12;
		}else if(numero == 13){
			image.sprite = pokemon13;
		}else if(numero == 14){
			image.sprite = pokemon14;
		}else if(numero == 15){
			image.sprite = pokemon15;
		}else if(numero == 16){
			image.sprite = pokemon16;
		}else if(numero == 17){
			image.sprite = pokemon17;
		}else if(numero == 18){
			image.sprite = pokemon18;
		}else if(numero == 19){
			image.sprite = pokemon19;
		}else if(numero == 20){
			image.sprite = pokemon20;
		}else if(numero == 21){
			image.sprite = pokemon21;
		}else if(numero == 22){
			image.sprite = pokemon22;
		}else if(numero == 23){
			image.sprite = pokemon23;
		}else if(numero == 24){
			image.sprite = pokemon24;
		}else if(numero == 25){
			image.sprite = pokemon25;
		}else if(numero == 26){
			image.sprite = pokemon26;
		}else if(numero == 27){
			image.sprite = pokemon27;
		}else if(numero == 28){
			image.sprite = pokemon28;
		}else if(numero == 29){
			image.sprite = pokemon29;
		}else if(numero == 30){
			image.sprite = pokemon30;
		}else if(numero == 31){
			image.sprite = pokemon31;
		}else if(numero == 32){
			image.sprite = pokemon32;
		}else if(numero == 33){
			image.sprite = pokemon33;
		}else if(numero == 34){
			image.sprite = pokemon34;
		}else if(numero == 35){
			image.sprite = pokemon35;
		}else if(numero == 36){
			image.sprite = pokemon36;
		}else if(numero == 37){
			image.sprite = pokemon37;
		}else if(numero == 38){
			image.sprite = pokemon38;
		}else if(numero == 39){
			image.sprite = pokemon39;
		}else if(numero == 40){
			image.sprite = pokemon40;
		}else if(numero == 41){
			image.sprite = pokemon41;
		}else if(numero == 42){
			image.sprite = pokemon42;
		}else if(numero == 43){
			image.sprite = pokemon43;
		}else if(numero == 44){
			image.sprite = pokemon44;
		}else if(numero == 45){
			image.sprite = pokemon45;
		}else if(numero == 46){
			image.sprite = pokemon46;
		}else if(numero == 47){
			image.sprite = pokemon47;
		}else if(numero == 48){
			image.sprite = pokemon48;
		}else if(numero == 49){
			image.sprite = pokemon49;
		}else if(numero == 50){
			image.sprite = pokemon50;
		}else if(numero == 51){
			image.sprite = pokemon51;
		}else if(numero == 52){
			image.sprite = pokemon52;
		}else if(numero == 53){
			image.sprite = pokemon53;
		}else if(numero == 54){
			image.sprite = pokemon54;
		}else if(numero == 55){
			image.sprite = pokemon55;
		}else if(numero == 56){
			image.sprite = pokemon56;
		}else if(numero == 57){
			image.sprite = pokemon57;
		}else if(numero == 58){
			image.sprite = pokemon58;
		}else if(numero == 59){
			image.sprite = pokemon59;
		}else if(numero == 60){
			image.sprite = pokemon60;
		}else if(numero == 61){
			image.sprite = pokemon61;
		}else if(numero == 62){
			image.sprite = pokemon62;
		}else if(numero == 63){
			image.sprite = pokemon63;
		}else if(numero == 64){
			image.sprite = pokemon64;
		}else if(numero == 65){
			image.sprite = pokemon65;
		}else if(numero == 66){
			image.sprite = pokemon66;
		}else if(numero == 67){
			image.sprite = pokemon67;
		}else if(numero == 68){
			image.sprite = pokemon68;
		}else if(numero == 69){
			image.sprite = pokemon69;
		}else if(numero == 70){
			image.sprite = pokemon70;
		}else if(numero == 71){
			image.sprite = pokemon71;
		}else if(numero == 72){
			image.sprite = pokemon72;
		}else if(numero == 73){
			image.sprite = pokemon73;
		}else if(numero == 74){
			image.sprite = pokemon74;
		}else if(numero == 75){
			image.sprite = pokemon75;
		}else if(numero == 76){
			image.sprite = pokemon76;
		}else if(numero == 77){
			image.sprite = pokemon77;
		}else if(numero == 78){
			image.sprite = pokemon78;
		}else if(numero == 79){
			image.sprite = pokemon79;
		}else if(numero == 80){
			image.sprite = pokemon80;
		}else if(numero == 81){
			image.sprite = pokemon81;
		}else if(numero == 82){
			image.sprite = pokemon82;
		}else if(numero == 83){
			image.sprite = pokemon83;
		}else if(numero == 84){
			image.sprite = pokemon84;
		}else if(numero == 85){
			image.sprite = pokemon85;
		}else if(numero == 86){
			image.sprite = pokemon86;
		}else if(numero == 87){
			image.sprite = pokemon87;
		}else if(numero == 88){
			image.sprite = pokemon88;
		}else if(numero == 89){
			image.sprite = pokemon89;
		}else if(numero == 90){
			image.sprite = pokemon90;
		}else if(numero == 91){
			image.sprite = pokemon91;
		}else if(numero == 92){
			image.sprite = pokemon92;
		}else if(numero == 93){
			image.sprite = pokemon93;
		}else if(numero == 94){
			image.sprite = pokemon94;
		}else if(numero == 95){
			image.sprite = pokemon95;
		}else if(numero == 96){
			image.sprite = pokemon96;
		}else if(numero == 97){
			image.sprite = pokemon97;
		}else if(numero == 98){
			image.sprite = pokemon98;
		}else if(numero == 99){
			image.sprite = pokemon99;
		}else if(numero == 100){
			image.sprite = pokemon100;
		}else if(numero == 101){
			image.sprite = pokemon101;
		}else if(numero == 102){
			image.sprite = pokemon102;
		}else if(numero == 103){
			image.sprite = pokemon103;
		}else if(numero == 104){
			image.sprite = pokemon104;
		}else if(numero == 105){
			image.sprite = pokemon105;
		}else if(numero == 106){
			image.sprite = pokemon106;
		}else if(numero == 107){
			image.sprite = pokemon107;
		}else if(numero == 108){
			image.sprite = pokemon108;
		}else if(numero == 109){
			image.sprite = pokemon109;
		}else if(numero == 110){
			image.sprite = pokemon110;
		}else if(numero == 111){
			image.sprite = pokemon111;
		}else if(numero == 112){
			image.sprite = pokemon112;
		}else if(numero == 113){
			image.sprite = pokemon113;
		}else if(numero == 114){
			image.sprite = pokemon114;
		}else if(numero == 115){
			image.sprite = pokemon115;
		}else if(numero == 116){
			image.sprite = pokemon116;
		}else if(numero == 117){
			image.sprite = pokemon117;
		}else if(numero == 118){
			image.sprite = pokemon118;
		}else if(numero == 119){
			image.sprite = pokemon119;
		}else if(numero == 120){
			image.sprite = pokemon120;
		}else if(numero == 121){
			image.sprite = pokemon121;
		}else if(numero == 122){
			image.sprite = pokemon122;
		}else if(numero == 123){
			image.sprite = pokemon123;
		}else if(numero == 124){
			image.sprite = pokemon124;
		}else if(numero == 125){
			image.sprite = pokemon125;
		}else if(numero == 126){
			image.sprite = pokemon126;
		}else if(numero == 127){
			image.sprite = pokemon127;
		}else if(numero == 128){
			image.sprite = pokemon128;
		}else if(numero == 129){
			image.sprite = pokemon129;
		}else if(numero == 130){
			image.sprite = pokemon130;
		}else if(numero == 131){
			image.sprite = pokemon131;
		}else if(numero == 132){
			image.sprite = pokemon132;
		}else if(numero == 133){
			image.sprite = pokemon133;
		}else if(numero == 134){
			image.sprite = pokemon134;
		}else if(numero == 135){
			image.sprite = pokemon135;
		}else if(numero == 136){
			image.sprite = pokemon136;
		}else if(numero == 137){
			image.sprite = pokemon137;
		}else if(numero == 138){
			image.sprite = pokemon138;
		}else if(numero == 139){
			image.sprite = pokemon139;
		}else if(numero == 140){
			image.sprite = pokemon140;
		}else if(numero == 141){
			image.sprite = pokemon141;
		}else if(numero == 142){
			image.sprite = pokemon142;
		}else if(numero == 143){
			image.sprite = pokemon143;
		}else if(numero == 144){
			image.sprite = pokemon144;
		}else if(numero == 145){
			image.sprite = pokemon145;
		}else if(numero == 146){
			image.sprite = pokemon146;
		}else if(numero == 147){
			image.sprite = pokemon147;
		}else if(numero == 148){
			image.sprite = pokemon148;
		}else if(numero == 149){
			image.sprite = pokemon149;
		}else if(numero == 150){
			image.sprite = pokemon150;
		}else if(numero == 151){
			image.sprite = pokemon151;
		}
	}
}
