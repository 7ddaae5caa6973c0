/*
 * Each test checks one rule of Pokemon, BigEgg, the Videos scene, the exits or the interstitial
 * timing. Many set script fields or call script methods right after Game.Start instead of playing
 * through. Theories repeat the same steps for each InlineData case.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Game;

// The rules and branches that the jobs rest on, each once.
public class RuleTests
{
	[Fact]
	public void ChoosePokemon_DrawsByTheStageAndTheBonusLists()
	{
		// NumeroFase is set on the egg script directly, so each ChoosePokemon call draws under
		// that stage. At 2 it gives only "Comuns" or "Médios", and at 60 never one of the six
		// listed numbers.
		Start("Gameplay");
		Pokemon pokemon = Script<Pokemon>("Pokemon");
		BigEgg egg = Script<BigEgg>("BigEgg");
		egg.NumeroFase = 2;
		for (int i = 0; i < 200; i++)
		{
			pokemon.ChoosePokemon();
			Assert.Contains(pokemon.FindPokemon(pokemon.NumPokemon), new[] { "Comuns", "Médios" });
		}
		egg.NumeroFase = 60;
		for (int i = 0; i < 300; i++)
		{
			pokemon.ChoosePokemon();
			Assert.DoesNotContain(pokemon.NumPokemon, new[] { 132, 144, 145, 146, 150, 151 });
		}
		// An argument forces the list: 5 gives "Raros", 30 "Muito Raros" and 100 "Especiais", and
		// 100 also sets EhMuitoRaro.
		for (int i = 0; i < 200; i++)
		{
			pokemon.ChoosePokemon(5);
			Assert.Equal("Raros", pokemon.FindPokemon(pokemon.NumPokemon));
			pokemon.ChoosePokemon(30);
			Assert.Equal("Muito Raros", pokemon.FindPokemon(pokemon.NumPokemon));
			pokemon.ChoosePokemon(100);
			Assert.Equal("Especiais", pokemon.FindPokemon(pokemon.NumPokemon));
			Assert.True(pokemon.EhMuitoRaro);
		}
	}

	[Theory]
	[InlineData(16, "Comuns", "Ever")]
	[InlineData(7, "Médios", "Water")]
	[InlineData(49, "Raros", "Leaf")]
	[InlineData(25, "Muito Raros", "Thunder")]
	[InlineData(122, "Especiais", "Dawn")]
	[InlineData(150, "", "Shiny")]
	public void FindPokemon_AndGetTypePokemon_NameTheLists(int number, string rarity, string type)
	{
		// Number 150 is in no rarity list, so FindPokemon gives the empty string, yet its type is
		// still "Shiny".
		Start("Gameplay");
		Pokemon pokemon = Script<Pokemon>("Pokemon");
		Assert.Equal(rarity, pokemon.FindPokemon(number));
		Assert.Equal(type, pokemon.GetTypePokemon(number));
	}

	[Theory]
	[InlineData(50, false)]
	[InlineData(120, false)]
	[InlineData(200, true)]
	public void GoldenStage_IsAMultipleOf50Over50(int stage, bool golden)
	{
		// Stages 50 and 120 stay plain while 200 is golden. A golden stage shows goldenEgg and
		// drops the small eggs to Default.
		Start("Gameplay", () => PlayerPrefs.SetInt("NumeroFase", stage));
		Assert.Equal(golden, Script<BigEgg>("BigEgg").FaseGolden);
		Assert.Equal(golden ? "goldenEgg" : "BigEgg", Sprite("BigEgg"));
		Assert.Equal(golden ? "Default" : "Egg", Layer("Egg01"));
	}

	[Fact]
	public void GoldenTaps_CrackAtEachQuarterRoundedToEven()
	{
		// Stage 150 takes 150 taps. A quarter is 37.5, rounded to even 38, so tap 37 leaves
		// goldenEgg and tap 38 cracks it. Half is 75, reached after 73 more taps. Three quarters
		// is 112.5, rounded to even 112, which leaves 38 shown as 8, 3.
		Start("Gameplay", () => PlayerPrefs.SetInt("NumeroFase", 150));
		Wait(1);
		TapGolden(37);
		Assert.Equal("goldenEgg", Sprite("BigEgg"));
		TapGolden(1);
		Assert.Equal("goldenCrashing1", Sprite("BigEgg"));
		TapGolden(73);
		Assert.Equal("goldenCrashing2", Sprite("BigEgg"));
		Assert.Equal(3, Script<BigEgg>("BigEgg").EtapaFolhas);
		TapGolden(1);
		Assert.Equal("goldenCrashing3", Sprite("BigEgg"));
		Assert.Equal(new[] { 8, 3, -1 }, new[] { Digit("StageNumber1"), Digit("StageNumber2"), Digit("StageNumber3") });
	}

	[Fact]
	public void BonusStageAt100_IsAGoldenEggWithASpecialCreature()
	{
		// VIDEOEGG 100 gives a golden bonus egg, cracked by 99 taps and one more click. The
		// creature is "Especiais" and lights Star4, VIDEOSWATCHED returns to 0 and LASTVIDEOEGG
		// keeps 100.
		Start("Gameplay", () =>
		{
			PlayerPrefs.SetInt("VIDEOEGG", 100);
			PlayerPrefs.SetInt("VIDEOSWATCHED", 100);
		});
		Wait(1);
		Assert.Equal("goldenEgg", Sprite("BigEgg"));
		TapGolden(99);
		Click("BigEgg");
		WaitUntil(() => Layer("Pokemon") == "Pokemon");
		Wait(1.1f);
		Click("BigEgg");
		Assert.Equal("Especiais", Script<Pokemon>("Pokemon").FindPokemon(Script<Pokemon>("Pokemon").NumPokemon));
		Assert.Equal("Star", Layer("Star4"));
		Assert.Equal(0, PlayerPrefs.GetInt("VIDEOSWATCHED"));
		Assert.Equal(100, PlayerPrefs.GetInt("LASTVIDEOEGG"));
	}

	[Theory]
	[InlineData(8, 200, false)]
	[InlineData(10, 0, false)]
	[InlineData(10, 200, true)]
	public void Interstitial_AfterAStage_FromStage9_EveryThirdOrAfterTheTime(int stage, float playTime, bool shown)
	{
		// Ten hatches clear the stage, with TempoJogo set just before the last tap. Stage 8 shows
		// no interstitial even at 200, and stage 10 shows one only at 200, above Job20's
		// TempoExibirAdmob of 180. Showing one resets TempoJogo to 0; otherwise the value is kept.
		Start("Gameplay", () => PlayerPrefs.SetInt("NumeroFase", stage));
		Wait(1);
		for (int i = 0; i < 9; i++)
		{
			HatchAndNext();
		}
		Hatch();
		Wait(1.6f);
		GameManager.instance.TempoJogo = playTime;
		Click("BigEgg");
		Assert.True(Position("Panel").x >= 0);
		Assert.Equal(shown, Log.ToString().Contains("Ad: interstitial shown"));
		Assert.Equal(shown ? 0 : playTime, GameManager.instance.TempoJogo, 1);
	}

	[Theory]
	[InlineData(6, new[] { 0f })]
	[InlineData(14, new[] { 0.25f, -0.25f })]
	[InlineData(125, new[] { 0.5f, 0f, -0.5f })]
	[InlineData(1236, new[] { 0.75f, 0.25f, -0.25f, -0.75f })]
	public void StageDigits_AreSplitAndPlacedByTheirCount(int saved, float[] places)
	{
		// The panel shows the saved stage minus one, ones digit first. For example, 1236 shows
		// 1235, so StageNumber1 holds 5 at x 0.75 and StageNumber4 holds 1 at -0.75. Used digits
		// sit 0.5 apart centred on 0, and unused ones stay in Default.
		Start("Gameplay", () =>
		{
			PlayerPrefs.SetInt("NumeroFase", saved);
			PlayerPrefs.SetString("ShowPanel", "true");
		});
		Wait(0.02f);
		string shown = (saved - 1).ToString();
		for (int i = 1; i <= 4; i++)
		{
			bool used = i <= places.Length;
			Assert.Equal(used ? "LabelsStage" : "Default", Layer("StageNumber" + i));
			if (used)
			{
				Assert.Equal(places[i - 1], Position("StageNumber" + i).x, 3);
				Assert.Equal("numero" + shown[shown.Length - i], Sprite("StageNumber" + i));
			}
		}
	}

	[Fact]
	public void Videos_AMilestoneAlreadyUsedDoesNotPulse()
	{
		// With LASTVIDEOEGG equal to the 15 watched, the button keeps scale 0.6 instead of
		// pulsing.
		Start("Videos", () =>
		{
			PlayerPrefs.SetInt("VIDEOSWATCHED", 15);
			PlayerPrefs.SetInt("LASTVIDEOEGG", 15);
		});
		Wait(1);
		Assert.Equal(0.6f, Get("ButtonPlay").transform.localScale.x);
	}

	[Fact]
	public void Videos_TheDimButtonIgnoresAClick()
	{
		// With 3 watched, the tap changes nothing and no rewarded video is logged.
		Start("Videos", () => PlayerPrefs.SetInt("VIDEOSWATCHED", 3));
		Click("ButtonPlay");
		Wait(0.2f);
		Assert.Equal(3, PlayerPrefs.GetInt("VIDEOSWATCHED"));
		Assert.DoesNotContain("Ad: rewarded video shown", Log.ToString());
	}

	[Theory]
	[InlineData("true", "Splash")]
	[InlineData("", "Gameplay")]
	public void Exits_GoBackToSplashOnlyWhenThePlayerCameFromIt(string showSplash, string scene)
	{
		// A ShowSplash of "true" sends ButtonBack to Splash, and an empty one sends it to Gameplay
		// with ShowPanel "true". Both paths clear ShowSplash.
		Start("Videos", () => PlayerPrefs.SetString("ShowSplash", showSplash));
		Wait(1.5f);
		Click("ButtonBack");
		WaitUntil(() => SceneManager.GetActiveScene().name == scene, 3);
		Assert.Equal("", PlayerPrefs.GetString("ShowSplash"));
		Assert.Equal(scene == "Gameplay" ? "true" : "", PlayerPrefs.GetString("ShowPanel"));
	}
}
