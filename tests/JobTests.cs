/*
 * Each test calls Game.Start, writing the saved PlayerPrefs before Splash loads, then drives the
 * game with frames, waits and clicks. It then checks the engine's objects, the saved keys and the
 * console log. Each wait runs Math.Round(seconds / Engine.Step) frames with the seed that
 * Game.Start fixes, so every assert reads the state after a set number of frames. Ad calls are
 * checked through the log lines and the flags on AppodealAdsController.instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Game;

// One test a job of shared/jobs.md, from the scene where the player starts it.
public class JobTests
{
	[Fact]
	public void Job01_TitleScreen()
	{
		// A saved TimeMusic of 12.5 should resume the title music at that point and then be
		// cleared to 0. The saved TOTALPKM shows up only in the log line. The Effect alpha is
		// expected at 1 by day and 100/255 by night.
		Start("Splash", () =>
		{
			PlayerPrefs.SetFloat("TimeMusic", 12.5f);
			PlayerPrefs.SetInt("TOTALPKM", 42);
		});
		AudioSource music = Script<AudioSource>("Background");
		Assert.Equal(DayOrNight(), Sprite("Background"));
		Assert.Equal(DayOrNight() == "backgroundDay" ? 1 : 100 / 255f, Colour("Effect").a);
		Assert.Equal(12.5f, music.time);
		Assert.True(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetFloat("TimeMusic"));
		Assert.Contains("Total Ovos Abertos = 42", Log.ToString());
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// After one second the title pieces have moved, and the music has run past 13 seconds,
		// from 12.5 plus about one second.
		Wait(1);
		Assert.True(Get("Effect").transform.rotation.eulerAngles.z < 0);
		Assert.True(Get("Titulo").transform.localScale.x > 0.5f);
		Assert.True(Get("ButtonPlay").transform.localScale.x < 1);
		Assert.True(music.time > 13);
	}

	[Fact]
	public void Job02_StartPlaying()
	{
		// Both keys are set so the test can see that play clears them: VIDEOEGG goes back to 0 and
		// ShowSplash to the empty string once Gameplay loads.
		Start("Splash", () =>
		{
			PlayerPrefs.SetInt("VIDEOEGG", 5);
			PlayerPrefs.SetString("ShowSplash", "true");
		});
		Click("ButtonPlay");
		// 0.3 seconds after the tap the black panel sits at x 0 and is fading in. By 0.8 seconds
		// the scene has switched.
		Wait(0.3f);
		Assert.Equal(0, Position("PanelBlack").x);
		Assert.True(Colour("PanelBlack").a > 0.3f);
		Wait(0.5f);
		Assert.Equal("Gameplay", SceneManager.GetActiveScene().name);
		Assert.Equal(0, PlayerPrefs.GetInt("VIDEOEGG"));
		Assert.Equal("", PlayerPrefs.GetString("ShowSplash"));
	}

	[Fact]
	public void Job03_OpenThePokedex()
	{
		// Start with no scene stays on Splash, where the music starts at 0. After 2 seconds plus
		// the exit, the saved TimeMusic falls between 2.5 and 3.1. ShowSplash "true" records that
		// the player left from Splash.
		Start();
		Wait(2);
		Click("ButtonPokedex");
		Wait(1);
		Assert.Equal("Pokedex", SceneManager.GetActiveScene().name);
		Assert.Equal("true", PlayerPrefs.GetString("ShowSplash"));
		Assert.InRange(PlayerPrefs.GetFloat("TimeMusic"), 2.5f, 3.1f);
	}

	[Fact]
	public void Job04_OpenVideos()
	{
		// This is the same exit as the Pokedex one, through ButtonTrophies to the Videos scene.
		Start();
		Wait(2);
		Click("ButtonTrophies");
		Wait(1);
		Assert.Equal("Videos", SceneManager.GetActiveScene().name);
		Assert.Equal("true", PlayerPrefs.GetString("ShowSplash"));
		Assert.InRange(PlayerPrefs.GetFloat("TimeMusic"), 2.5f, 3.1f);
	}

	[Fact]
	public void Job05_HatchAnEgg()
	{
		// The first tap shows imageCrashing1 at once. Three more taps, 1.5 seconds apart, crack
		// the egg, and the creature appears in the Pokemon layer still black (red 0).
		Start("Gameplay");
		Wait(1);
		Click("BigEgg");
		Assert.Equal("imageCrashing1", Sprite("BigEgg"));
		Wait(1.5f);
		for (int i = 0; i < 3; i++)
		{
			Click("BigEgg");
			Wait(1.5f);
		}
		WaitUntil(() => Layer("Pokemon") == "Pokemon");
		Assert.Equal(0, Colour("Pokemon").r);
		Wait(1.1f);
		// The tap after the black reveal colours the creature and shows its name. The save then
		// counts it once under its number, under QTD plus its number, in TOTALPKM, under its
		// rarity name and under QTD plus its type.
		Click("BigEgg");
		int n = Script<Pokemon>("Pokemon").NumPokemon;
		Assert.Equal(1, Colour("Pokemon").r);
		Assert.Equal("Effect", Layer("Effect"));
		Assert.Equal("pokemon" + n, Sprite("Nomes"));
		Assert.Equal("Pokemon", Layer("Nomes"));
		Assert.Equal("true", PlayerPrefs.GetString(n.ToString()));
		Assert.Equal(1, PlayerPrefs.GetInt("QTD" + n));
		Assert.Equal(1, PlayerPrefs.GetInt("TOTALPKM"));
		Pokemon rules = Script<Pokemon>("Pokemon");
		Assert.Equal(1, PlayerPrefs.GetFloat(rules.FindPokemon(n)));
		Assert.Equal(1, PlayerPrefs.GetFloat("QTD" + rules.GetTypePokemon(n)));
		// Exactly one small copy exists, placed on a small egg whose layer has dropped to Default.
		GameObject copy = Assert.Single(GameObject.FindGameObjectsWithTag("PokemonSmall"));
		Assert.Equal("pokemon" + n, copy.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Contains(GameObject.FindGameObjectsWithTag("Egg"), e => e.transform.position.x == copy.transform.position.x
			&& e.transform.position.y == copy.transform.position.y && e.GetComponent<Renderer>().sortingLayerName == "Default");
		// The next tap readies the following egg: the big egg returns to the Egg layer and the
		// creature to Default.
		Wait(1.6f);
		Click("BigEgg");
		Assert.Equal("Egg", Layer("BigEgg"));
		Assert.Equal("Default", Layer("Pokemon"));
	}

	[Fact]
	public void Job06_ClearAStage()
	{
		// At saved stage 12, ten hatches clear the stage. The panel slides in and shows 12, with
		// StageNumber1 as the ones digit and StageNumber2 as the tens, and the save moves on to
		// 13. The banner hides, an interstitial is logged and ButtonPlay keeps pulsing.
		Start("Gameplay", () => PlayerPrefs.SetInt("NumeroFase", 12));
		Wait(1);
		Assert.True(AppodealAdsController.instance.BannerVisible);
		for (int i = 0; i < 10; i++)
		{
			HatchAndNext();
		}
		Assert.True(Position("Panel").x >= 0);
		Assert.Equal(2, Digit("StageNumber1"));
		Assert.Equal(1, Digit("StageNumber2"));
		Assert.Equal("LabelsStage", Layer("StageNumber2"));
		Assert.Equal(13, PlayerPrefs.GetInt("NumeroFase"));
		Assert.True(Script<AudioSource>("Panel").isPlaying);
		Assert.False(AppodealAdsController.instance.BannerVisible);
		Assert.Contains("Ad: interstitial shown", Log.ToString());
		float scale = Get("ButtonPlay").transform.localScale.x;
		Wait(0.5f);
		Assert.NotEqual(scale, Get("ButtonPlay").transform.localScale.x);
		Assert.Equal("numero2", Sprite("StageNumber1"));
	}

	[Fact]
	public void Job07_NextStage()
	{
		// At stage 3, after the clear, ButtonPlay leaves the panel in for at least half a second,
		// and 1.1 seconds later it is off screen. All small eggs are back in the Egg layer with
		// Egg09 near x 0. Ten more hatches clear stage 4 and save 5.
		Start("Gameplay", () => PlayerPrefs.SetInt("NumeroFase", 3));
		Wait(1);
		for (int i = 0; i < 10; i++)
		{
			HatchAndNext();
		}
		Click("ButtonPlay");
		Wait(0.5f);
		Assert.True(Position("Panel").x >= 0);
		Wait(1.1f);
		Assert.True(Position("Panel").x < 0);
		Assert.All(GameObject.FindGameObjectsWithTag("Egg"), e => Assert.Equal("Egg", e.GetComponent<Renderer>().sortingLayerName));
		Assert.Equal("Egg", Layer("BigEgg"));
		Assert.Equal(0, Position("Egg09").x, 1);
		Assert.True(AppodealAdsController.instance.BannerVisible);
		for (int i = 0; i < 10; i++)
		{
			HatchAndNext();
		}
		Assert.Equal(4, Digit("StageNumber1"));
		Assert.Equal(5, PlayerPrefs.GetInt("NumeroFase"));
	}

	[Fact]
	public void Job08_GoldenStage()
	{
		// Saved stage 100 is golden: the egg shows goldenEgg, the small eggs sit in Default, and
		// the digits read 0, 0, 1, that is 100 taps to go. A leaf clone exists after two seconds.
		Start("Gameplay", () => PlayerPrefs.SetInt("NumeroFase", 100));
		Wait(1);
		Assert.Equal("goldenEgg", Sprite("BigEgg"));
		Assert.Equal(new[] { 0, 0, 1 }, new[] { Digit("StageNumber1"), Digit("StageNumber2"), Digit("StageNumber3") });
		Assert.Equal("Default", Layer("Egg01"));
		Wait(2);
		GameObject leaf = GameObject.Find("Folha(Clone)");
		Assert.NotNull(leaf);
		// 25 taps are a quarter of 100, so the sprite turns goldenCrashing1 and the count reads
		// 75, with -1 for the unused third digit. EtapaFolhas reaches 2 and the leaf clone is
		// destroyed.
		for (int i = 1; i <= 25; i++)
		{
			Click("BigEgg");
			Wait(0.4f);
		}
		// The crack's swing plays the leaves once, not over again each frame.
		AudioSource leaves = Script<AudioSource>("Folhas");
		Assert.True(leaves.isPlaying && leaves.time > 0.3f);
		Wait(1.2f);
		Assert.False(leaves.isPlaying);
		Assert.Equal("goldenCrashing1", Sprite("BigEgg"));
		Assert.Equal(new[] { 5, 7, -1 }, new[] { Digit("StageNumber1"), Digit("StageNumber2"), Digit("StageNumber3") });
		Assert.Equal(2, Script<BigEgg>("BigEgg").EtapaFolhas);
		Assert.True(leaf == null);
	}

	[Fact]
	public void Job09_BonusStage()
	{
		// A VIDEOEGG of 15 gives a bonus stage: GameObject.Find sees no Egg01 and no
		// AppodealAdsController. The hatched creature is from the "Muito Raros" list and lights
		// Star1.
		Start("Gameplay", () => PlayerPrefs.SetInt("VIDEOEGG", 15));
		Wait(1);
		Assert.Null(Get("Egg01"));
		Assert.Null(Get("AppodealAdsController"));
		int n = Hatch();
		Assert.Equal("Muito Raros", Script<Pokemon>("Pokemon").FindPokemon(n));
		Assert.Equal("Star", Layer("Star1"));
		// The bonus is copied to LASTVIDEOEGG and VIDEOEGG is cleared. No small copy is made, and
		// the next tap leads to Videos.
		Assert.Equal(15, PlayerPrefs.GetInt("LASTVIDEOEGG"));
		Assert.Equal(0, PlayerPrefs.GetInt("VIDEOEGG"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("PokemonSmall"));
		Wait(1.6f);
		Click("BigEgg");
		Assert.Equal("Videos", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Job10_BackToTheStagePanel()
	{
		// With ShowPanel "true" the stage panel shows on load with the saved stage minus one (8
		// shows 7). The background is the default one, the key is cleared and the banner stays
		// hidden.
		Start("Gameplay", () =>
		{
			PlayerPrefs.SetInt("NumeroFase", 8);
			PlayerPrefs.SetString("ShowPanel", "true");
		});
		Wait(1);
		Assert.True(Position("Panel").x >= 0);
		Assert.Equal(7, Digit("StageNumber1"));
		Assert.Equal("backgroundDefault", Sprite("Background"));
		Assert.Equal("", PlayerPrefs.GetString("ShowPanel"));
		Assert.False(AppodealAdsController.instance.BannerVisible);
	}

	[Fact]
	public void Job11_BannerRoom()
	{
		// These are the y positions with the banner shown. Within 0.1 seconds of hiding it,
		// everything moves down into the freed room, for example Egg04 from 1.62 to 1.31 and
		// BigEgg from 0.43 to 0.
		Start("Gameplay");
		Wait(1);
		Assert.Equal(1.62f, Position("Egg04").y);
		Assert.Equal(-3.16f, Position("Egg10").y);
		Assert.Equal(0.43f, Position("BigEgg").y);
		Assert.Equal(-1.97f, Position("Nomes").y);
		AppodealAdsController.instance.hideBanner();
		Wait(0.1f);
		Assert.Equal(1.31f, Position("Egg04").y);
		Assert.Equal(-4.08f, Position("Egg10").y);
		Assert.Equal(0, Position("BigEgg").y);
		Assert.Equal(-2.63f, Position("Nomes").y);
	}

	[Fact]
	public void Job12_CameraDrift()
	{
		// In one second the camera moves 0.05 in x, and the small eggs and stars move by the same
		// amount. The big egg stays at the camera's PosXCenterTela.
		Start("Gameplay");
		Wait(1);
		float camera = Position("Main Camera").x, egg = Position("Egg01").x, star = Position("Star1").x;
		Wait(1);
		float drift = Position("Main Camera").x - camera;
		Assert.Equal(0.05f, drift, 3);
		Assert.Equal(drift, Position("Egg01").x - egg, 4);
		Assert.Equal(drift, Position("Star1").x - star, 4);
		Assert.Equal(Script<CameraScript>("Main Camera").PosXCenterTela, Position("BigEgg").x, 3);
	}

	[Fact]
	public void Job13_SmallEggsWobble()
	{
		// 700 waits of 0.02 seconds sample 14 seconds of Egg05's rotation, and at some sample its
		// z angle must pass 10.
		Start("Gameplay");
		float most = 0;
		for (int i = 0; i < 700; i++)
		{
			Wait(0.02f);
			most = System.Math.Max(most, System.Math.Abs(Get("Egg05").transform.rotation.eulerAngles.z));
		}
		Assert.True(most > 10);
	}

	[Fact]
	public void Job14_PokedexPages()
	{
		// Creatures 7 and 20 are saved as seen. Pages stand 10 units apart with the current one at
		// x 0. Seen creatures draw at red 1 and unseen ones at 0, and an arrow that can go no
		// further is dimmed to 70/255.
		Start("Pokedex", () =>
		{
			PlayerPrefs.SetString("7", "true");
			PlayerPrefs.SetString("20", "true");
		});
		Assert.Equal(0, Position("PanelBlack").x);
		Assert.Equal(DayOrNight(), Sprite("Background"));
		Assert.Equal(0, Position("Pagina1").x);
		Assert.Equal(10, Position("Pagina2").x);
		Assert.Equal(1, Colour("Pokemon7").r);
		Assert.Equal(0, Colour("Pokemon8").r);
		Assert.Equal(70 / 255f, Colour("ButtonLeft").r);
		Wait(1);
		Assert.True(AppodealAdsController.instance.BannerVisible);
		Click("ButtonRight");
		Assert.Equal(0, Position("Pagina2").x);
		Assert.Equal(1, Colour("Pokemon20").r);
		Assert.Equal(0, Colour("Pokemon21").r);
		Assert.Equal(1, Colour("ButtonLeft").r);
		// Nine right taps in all reach Pagina10. A tenth leaves it in place, and nine left taps
		// return to Pagina1.
		for (int i = 0; i < 8; i++)
		{
			Click("ButtonRight");
		}
		Assert.Equal(0, Position("Pagina10").x);
		Assert.Equal(70 / 255f, Colour("ButtonRight").r);
		Click("ButtonRight");
		Assert.Equal(0, Position("Pagina10").x);
		for (int i = 0; i < 9; i++)
		{
			Click("ButtonLeft");
		}
		Assert.Equal(0, Position("Pagina1").x);
		Assert.Equal(70 / 255f, Colour("ButtonLeft").r);
	}

	[Fact]
	public void Job15_CreatureDetail()
	{
		// Unseen creature 8 ignores a tap and keeps scale 0.3. Tapping seen 7 moves it to (0,
		// 0.35) and enlarges it, while its neighbour, 1.2 to the right, is pushed 200 units
		// further. The Led layer changes within 0.42 seconds.
		Start("Pokedex", () =>
		{
			PlayerPrefs.SetString("7", "true");
			PlayerPrefs.SetInt("OpenedPokedex", 9);
		});
		Wait(1);
		Click("Pokemon8");
		Wait(1);
		Assert.Equal(0.3f, Get("Pokemon8").transform.localScale.x);
		Vector3 place = Position("Pokemon7");
		Click("Pokemon7");
		Wait(2);
		Assert.Equal(0, Position("Pokemon7").x);
		Assert.Equal(0.35f, Position("Pokemon7").y);
		Assert.True(Get("Pokemon7").transform.localScale.x > 1);
		Assert.Equal(place.x + 201.2f, Position("Pokemon8").x, 3);
		Assert.Equal("pokemon7", Sprite("Nomes"));
		Assert.Equal("PanelBlack", Layer("Nomes"));
		Assert.Equal(70 / 255f, Colour("ButtonBack").r);
		Assert.Equal(70 / 255f, Colour("ButtonRight").r);
		string led = Layer("Led");
		Wait(0.42f);
		Assert.NotEqual(led, Layer("Led"));
		// A tap on the enlarged creature plays its sound and turns it, with no interstitial yet.
		Click("Pokemon7");
		Wait(0.2f);
		Assert.True(Script<AudioSource>("Pokemon7").isPlaying);
		Assert.NotEqual(0, Get("Pokemon7").transform.rotation.eulerAngles.z);
		Assert.DoesNotContain("interstitial", Log.ToString());
		Wait(1.5f);
		// Closing puts every piece back. With OpenedPokedex saved as 9, an interstitial is logged
		// and the count drops to 0.
		Click("Pokemon7");
		Wait(2);
		Assert.Equal(place.x, Position("Pokemon7").x);
		Assert.Equal(place.y, Position("Pokemon7").y);
		Assert.Equal(0.3f, Get("Pokemon7").transform.localScale.x);
		Assert.Equal(place.x + 1.2f, Position("Pokemon8").x, 3);
		Assert.Equal(1, Colour("ButtonBack").r);
		Assert.Equal("Default", Layer("Nomes"));
		Assert.Equal("Default", Layer("Led"));
		Assert.Contains("Ad: interstitial shown", Log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("OpenedPokedex"));
	}

	[Fact]
	public void Job16_LeavePokedexOrVideos()
	{
		// ButtonBack from a Pokedex reached without ShowSplash leads to Gameplay with the stage
		// panel shown. ButtonHome from Pokedex leads to Splash.
		Start("Pokedex");
		Wait(2);
		Click("ButtonBack");
		WaitUntil(() => SceneManager.GetActiveScene().name == "Gameplay", 3);
		Wait(1);
		Assert.True(Position("Panel").x >= 0);
		Click("ButtonPokedex");
		WaitUntil(() => SceneManager.GetActiveScene().name == "Pokedex", 3);
		Wait(2);
		Click("ButtonHome");
		WaitUntil(() => SceneManager.GetActiveScene().name == "Splash", 3);
	}

	[Fact]
	public void Job17_VideosScreen()
	{
		// Fifteen videos watched show as digits 5 and 1 plus an unused -1, centred at x -0.15.
		// Since LASTVIDEOEGG is 5, not 15, the play button fades in from 70/255 to 1 and pulses.
		Start("Videos", () =>
		{
			PlayerPrefs.SetInt("VIDEOSWATCHED", 15);
			PlayerPrefs.SetInt("LASTVIDEOEGG", 5);
		});
		Assert.Equal(DayOrNight(), Sprite("Background"));
		Assert.Equal(70 / 255f, Colour("ButtonPlay").a);
		Assert.Equal(5, Digit("VideoNumber1"));
		Assert.Equal(1, Digit("VideoNumber2"));
		Assert.Equal(-1, Digit("VideoNumber3"));
		Assert.Equal(-0.15f, Position("VideoNumbers").x);
		Wait(0.3f);
		Assert.True(Get("ButtonPlay").transform.localScale.x < 0.58f);
		Wait(0.7f);
		Assert.Equal(1, Colour("ButtonPlay").a);
	}

	[Fact]
	public void Job18_WatchAVideo()
	{
		// With four watched, the tap logs a rewarded video, counts 5 and plays a sound. With
		// RewardedVideoFinished still false, a second tap enters Gameplay with VIDEOEGG 5.
		Start("Videos", () => PlayerPrefs.SetInt("VIDEOSWATCHED", 4));
		Wait(1);
		Click("ButtonPlay");
		Wait(0.1f);
		Assert.Contains("Ad: rewarded video shown", Log.ToString());
		Assert.Equal(5, PlayerPrefs.GetInt("VIDEOSWATCHED"));
		Assert.Equal(5, Digit("VideoNumber1"));
		Assert.True(Script<AudioSource>("ButtonPlay").isPlaying);
		Assert.False(AppodealAdsController.instance.RewardedVideoFinished);
		Assert.True(Get("ButtonPlay").transform.localScale.x < 0.6f);
		Click("ButtonPlay");
		Wait(1);
		Assert.Equal("Gameplay", SceneManager.GetActiveScene().name);
		Assert.Equal(5, PlayerPrefs.GetInt("VIDEOEGG"));
		Assert.Equal(5, PlayerPrefs.GetInt("VIDEOSWATCHED"));
	}

	[Fact]
	public void Job19_Ads()
	{
		// Start logs both permission responses as 0. Reloading Splash keeps the same instance, and
		// exactly one object has its name.
		Start();
		AppodealAdsController ads = AppodealAdsController.instance;
		Assert.Contains("writeExternalStorageResponse = 0", Log.ToString());
		Assert.Contains("accessCoarseLocationResponse = 0", Log.ToString());
		Assert.True(ads.IsLoaded());
		ads.showBanner();
		Assert.True(ads.BannerVisible);
		ads.hideBanner();
		Assert.False(ads.BannerVisible);
		ads.showInterstitial();
		Assert.Contains("Ad: interstitial shown", Log.ToString());
		ads.showRewardedVideo();
		Assert.True(ads.RewardedVideoFinished);
		SceneManager.LoadScene("Splash");
		Assert.Same(ads, AppodealAdsController.instance);
		Assert.Single(Engine.Objects, o => o.name == "AppodealAdsController");
	}

	[Fact]
	public void Job20_GameTimers()
	{
		// TempoJogo counts play time from the Gameplay load, and setting it to 0 leaves
		// HoraInicioJogo equal to Time.time. The same GameManager survives the move to Pokedex,
		// where TempoPokedex counts.
		Start("Gameplay");
		Wait(1);
		GameManager clock = GameManager.instance;
		Assert.InRange(clock.TempoJogo, 0.2f, 0.4f);
		Wait(2);
		Assert.InRange(clock.TempoJogo, 2.2f, 2.4f);
		clock.TempoJogo = 0;
		Assert.Equal(Time.time, clock.HoraInicioJogo);
		Assert.Equal(180, clock.TempoExibirAdmob);
		SceneManager.LoadScene("Pokedex");
		Assert.Same(clock, GameManager.instance);
		Wait(1);
		Assert.InRange(clock.TempoPokedex, 0.01f, 0.6f);
	}
}
