// Drives the three levels as the host does and checks what a player would see or what is stored.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds a level through Host, runs commands in the console's syntax and checks objects,
/// stored values or printed output.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test reads only its own output.
	/// </summary>
	StringWriter printed = new StringWriter();

	/// <summary>
	/// Starts a level afresh with these values stored.
	/// </summary>
	void Open(int level, int score = 0, int coins = 0, int highScore = 0)
	{
		// Load clears the scene and coroutines but not these statics, so they are reset here. The
		// stored values are set before Host.Start because scripts' Start runs inside it, and the
		// menu's HighScoreText check depends on that.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.Held.Clear();
		Engine.Quit = false;
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Score", score);
		PlayerPrefs.SetInt("Coins", coins);
		PlayerPrefs.SetInt("HighScore", highScore);
		// The output is redirected before the level starts, so lines printed during Start are
		// captured too.
		Console.SetOut(printed);
		Host.Start(level);
	}

	static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Command(command);
	}

	static GameObject Get(string name) => GameObject.Find(name);

	/// <summary>
	/// These helpers throw when the object, component or texture is missing, and that fails the
	/// test.
	/// </summary>
	static T Script<T>(string name) where T : Component => Get(name).GetComponent<T>();

	static Vector3 Position(string name) => Get(name).transform.position;

	static string Texture(string name) => Get(name).GetComponent<Renderer>().material.mainTexture.name;

	static bool CamOn(string name) => Script<Camera>(name).enabled;

	[Fact]
	public void MenuOpensOnCam1WithTheStoredHighScore()
	{
		Open(0, highScore: 42);
		Assert.Equal((true, false, false), (CamOn("cam1"), CamOn("cam2"), CamOn("cam3")));
		Assert.Equal("42", Script<TextMesh>("HighScoreText").text);
	}

	[Fact]
	public void MenuPagesSwitchCameras()
	{
		Open(0);
		Do("click About");
		Assert.Equal((false, true), (CamOn("cam1"), CamOn("cam2")));
		Do("click BackMenu");
		Assert.Equal((true, false), (CamOn("cam1"), CamOn("cam2")));
		Do("click HighScores");
		Assert.Equal((false, true), (CamOn("cam1"), CamOn("cam3")));
	}

	[Fact]
	public void PlayStartsAFlightAtOnceAndStartAfterItsAnimation()
	{
		Open(0);
		Do("click Play");
		Assert.Equal(1, Application.loadedLevel);
		Open(0);
		// At 3.9 s, which is 234 frames, the flight must not have loaded yet. Twelve more frames,
		// 4.1 s in all, must reach it.
		Do("click Start", "wait 3.9");
		Assert.Contains("animation: airplane plays AirplaneAnim2", printed.ToString());
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExitQuits()
	{
		Open(0);
		Do("click Exit");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void SocialButtonsOpenTheirPages()
	{
		Open(0);
		Do("click FbLike", "click Twitter", "click Gplus");
		Assert.Contains("open URL: https://www.facebook.com/examplegame", printed.ToString());
		Assert.Contains("open URL: https://twitter.com/examplegame_", printed.ToString());
		Assert.Contains("open URL: https://plus.google.com/", printed.ToString());
	}

	[Fact]
	public void Fire1ClimbsAndReleasingSinks()
	{
		Open(1);
		// With upSpeed 4, sixty frames of climbing lift y from 0 to 4. With downSpeed 4.5, a
		// second of sinking brings it to 4 - 4.5 = -0.5.
		Do("hold", "wait 1");
		Assert.Equal(4, Position("airplane").y, 2);
		Assert.Equal("airplane1", Texture("airplane"));
		Do("release", "wait 1");
		Assert.Equal(-0.5f, Position("airplane").y, 2);
		Assert.Equal("airplane0", Texture("airplane"));
	}

	[Fact]
	public void TheWorldScrollsLeftAndComesBackOnTheRight()
	{
		Open(1);
		string[] names = { "Pengesa", "Ylli", "Coin1", "Coin10", "Flamur", "Flamur1", "Flamur2" };
		Vector3 flag = Position("Flamur");
		Do("frames 1");
		// At speed 6, one frame moves the flag 6/60 = 0.1 to the left.
		Assert.Equal(flag.x - 6 / 60f, Position("Flamur").x, 3);
		// Every scroller is put just past the left edge, and Flamur's speed is set to 100. After
		// one frame each must be back between x 16 and 400, and Flamur's speed between 5 and 8.
		Script<MoveFlags>("Flamur").speed = 100;
		foreach (string name in names)
			Get(name).transform.position = new Vector3(-16.95f, 0, -2);
		Do("frames 1");
		foreach (string name in names)
			Assert.InRange(Position(name).x, 16, 400);
		Assert.InRange(Script<MoveFlags>("Flamur").speed, 5, 8);
		Open(0);
		for (int i = 0; i < 10; i++)
		{
			Do("frames 1");
			// Flutur changes texture each frame and wraps after nine, so the tenth frame shows
			// flutur0.
			Assert.Equal("flutur" + i % 9, Texture("Flutur"));
		}
	}

	[Fact]
	public void FlagsScoreAndEveryPickupSpeedsTheObstacle()
	{
		Open(1);
		float speed = Script<PengeseDriver>("Pengesa").speed;
		// Flamur and Flamur1 bring the score to 20, and Flamur2 adds 50 for 70.
		Do("hit Flamur", "hit Flamur1");
		Assert.Equal("20", Script<TextMesh>("ScoreText").text);
		Do("hit Flamur2");
		Assert.Equal(70, Script<Score>("airplane").score);
		Assert.Contains("particles: firework2 emits 1", printed.ToString());
		Assert.InRange(Position("Flamur2").x, 19, 40);
		Do("hit Coin1", "hit Coin10");
		// The expected rise is 5 × 0.25 = 1.25, for three flags and two coins.
		Assert.Equal(speed + 5 * 0.25f, Script<PengeseDriver>("Pengesa").speed, 3);
	}

	[Fact]
	public void CoinsCountAndSpeedThePlaneUp()
	{
		Open(1);
		AirplaneDriver plane = Script<AirplaneDriver>("airplane");
		Do("hit Coin1");
		Assert.Equal("1", Script<TextMesh>("CoinText").text);
		// Coin1 is expected to add one coin and 0.03 to both speeds, taking 4.5 to 4.53 and 4 to
		// 4.03. Coin10 then brings the coins to 11 and downSpeed to 4.57.
		Assert.Equal((4.53f, 4.03f), (plane.downSpeed, plane.upSpeed));
		Assert.Contains("particles: coinParticle emits 1", printed.ToString());
		Assert.InRange(Position("Coin1").x, 29, 100);
		Do("hit Coin10");
		Assert.Equal(11, Script<CoinCalculator>("airplane").coins);
		Assert.Equal(4.57f, plane.downSpeed, 3);
		Assert.Contains("sound: coin10", printed.ToString());
	}

	[Fact]
	public void TurboSavesFromTheObstacleForTenSeconds()
	{
		Open(1);
		ParticleSystem trail = Script<ParticleSystem>("airplaneParticle");
		// After Ylli, a Pengesa hit must send Pengesa to about x 16 with the plane still showing
		// airplane0. The trail stays green to 7.9 s and is red by 8.1 s. By 10.1 s the turbo is
		// off and a hit crashes.
		Do("hit Ylli", "hit Pengesa");
		Assert.Equal(16, Position("Pengesa").x, 0);
		Assert.Equal("airplane0", Texture("airplane"));
		Do("wait 7.9");
		Assert.Equal(Color.green, trail.startColor);
		Do("wait 0.2");
		Assert.Equal(Color.red, trail.startColor);
		Do("wait 2");
		Assert.False(Script<MoveYlli>("Ylli").turbo);
		Assert.Equal(Color.green, trail.startColor);
		Do("hit Pengesa");
		Assert.Equal("airplane2", Texture("airplane"));
	}

	[Fact]
	public void ACrashStoresScoreAndCoinsThenEndsTheGame()
	{
		Open(1);
		// Flamur2 gives 50 points and Coin10 gives 10 coins, which the crash must store. The
		// parachute, explode and fire lines must follow each other in that order.
		Do("hit Flamur2", "hit Coin10", "hit Pengesa");
		Assert.Equal("airplane2", Texture("airplane"));
		Assert.True(Script<Rigidbody>("airplane").useGravity);
		Assert.Contains("particles: parachute emits 1\nsound: explode\nparticles: fire emits 50", printed.ToString());
		// The game-over level must load between 1.9 and 2.1 s after the crash.
		Do("wait 1.9");
		Assert.Equal(1, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal((2, 50, 10), (Application.loadedLevel, PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("Coins")));
	}

	[Fact]
	public void TheEdgesCrashAndTheParachuteOpensOnce()
	{
		Open(1);
		Do("hit upCollider", "hit downCollider");
		string log = printed.ToString();
		Assert.Equal("airplane2", Texture("airplane"));
		// Equal first and last indices mean the parachute emitted once though both edges were hit,
		// and fire emitted at least twice.
		Assert.Equal(log.IndexOf("parachute emits"), log.LastIndexOf("parachute emits"));
		Assert.NotEqual(log.IndexOf("fire emits"), log.LastIndexOf("fire emits"));
	}

	[Fact]
	public void SpeedUpShowsWithEnoughCoinsAndSpendsThem()
	{
		Open(1);
		AirplaneDriver plane = Script<AirplaneDriver>("airplane");
		// With no coins SpeedUp sits at z 2. Coin10's 10 coins match saCoinsPerSpeedUp and bring
		// it to z -4, and a click spends all ten and puts it back.
		Do("frames 1");
		Assert.Equal(2, Position("SpeedUp").z);
		Do("hit Coin10");
		Assert.Equal(-4, Position("SpeedUp").z);
		Do("click SpeedUp");
		Assert.Equal(0, Script<CoinCalculator>("airplane").coins);
		Assert.Equal((4.57f, 4.07f), (plane.downSpeed, plane.upSpeed));
		Assert.Equal(2, Position("SpeedUp").z);
	}

	/// <summary>
	/// The caps are inclusive: upSpeed 5.5 with downSpeed 6.0 still shows the button at z -4, and
	/// 0.01 past either cap hides it at z 2.
	/// </summary>
	[Theory]
	[InlineData(5.5f, 6.0f, -4)]
	[InlineData(5.51f, 6.0f, 2)]
	[InlineData(5.5f, 6.01f, 2)]
	public void SpeedUpHidesPastItsCaps(float up, float down, float z)
	{
		Open(1);
		// The coins are set directly to enough for one speed-up, so only the speeds decide.
		Script<CoinCalculator>("airplane").coins = 10;
		AirplaneDriver plane = Script<AirplaneDriver>("airplane");
		(plane.upSpeed, plane.downSpeed) = (up, down);
		Do("frames 1");
		Assert.Equal(z, Position("SpeedUp").z);
	}

	[Fact]
	public void PauseStopsTimeAndResumeGoesSlowForAFifthOfASecond()
	{
		Open(1);
		AudioSource sound = Script<AudioSource>("airplane");
		// Pausing zeroes timeScale, so the click's own frame adds no time, and a second Pause must
		// change nothing.
		Do("click Pause");
		Assert.Equal((0, 0.2f), (Time.timeScale, sound.volume));
		Assert.Equal((-15, -2), (Position("Camera").z, Position("Texts").z));
		Do("click Pause");
		Assert.Equal((-15, -2), (Position("Camera").z, Position("Texts").z));
		Do("click Resume");
		Assert.Equal((0.1f, 0.7f), (Time.timeScale, sound.volume));
		Assert.Equal((-10, 4), (Position("Camera").z, Position("Texts").z));
		// At timeScale 0.1 each frame adds 1/600 s to the clock that WaitForSeconds uses, so a
		// fifth of a second takes about 120 frames. Waiting 1.9 s, 114 frames, falls short, and 12
		// more frames pass it.
		Do("wait 1.9");
		Assert.Equal(0.1f, Time.timeScale);
		Do("wait 0.2");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheBackgroundPausesOnlyARunningGame()
	{
		Open(1);
		// Backgrounding must pause like the button, and a second background must leave the paused
		// camera where it is.
		Do("background");
		Assert.Equal((0, -15), (Time.timeScale, Position("Camera").z));
		Do("background");
		Assert.Equal(-15, Position("Camera").z);
	}

	[Fact]
	public void MuteTogglesTheVolumeAndIcon()
	{
		Open(0);
		Do("click Mute");
		Assert.Equal((0, "volume1"), (AudioListener.volume, Texture("Mute")));
		Do("click Mute");
		Assert.Equal((1, "volume0"), (AudioListener.volume, Texture("Mute")));
	}

	[Theory]
	[InlineData(40, 60)]
	[InlineData(60, 60)]
	public void GameOverCountsTheCoinsAndStoresOnlyABeatenHighScore(int highScore, int stored)
	{
		// ScoreText must read 60 from score 50 and 10 coins. A stored 40 is replaced and plays the
		// high-score sound, while an equal 60 is neither replaced nor celebrated.
		Open(2, score: 50, coins: 10, highScore: highScore);
		Do("wait 1.5");
		Assert.Equal(("60", "10"), (Script<TextMesh>("ScoreText").text, Script<TextMesh>("CoinText").text));
		Assert.Equal(stored, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(highScore < 60, printed.ToString().Contains("sound: highScore"));
	}

	[Fact]
	public void UseCoinsDoublesThemIntoTheScoreOnce()
	{
		Open(2, score: 50, coins: 10, highScore: 60);
		Do("frames 1");
		Assert.Equal(-2, Position("UseCoins").z);
		// The second click must change nothing. 50 plus twice 10 coins gives 70 once, the coins
		// drop to 0, and 70 beats the stored 60.
		Do("click UseCoins", "click UseCoins");
		Assert.Equal((70, 0, 70), (PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("HighScore")));
		Assert.Equal(0, Position("UseCoins").z);
	}

	[Fact]
	public void SharePostsTheScreenAsAPng()
	{
		Open(2);
		Assert.Contains("facebook: init YOUR_FACEBOOK_APP_ID", printed.ToString());
		// The post is expected by the frame after the click. 64x48 is Screen.width by
		// Screen.height, which FacebookUnityPlugin.PostPhoto reads back from the PNG header.
		Do("click Share", "frames 1");
		Assert.Contains("facebook: logged in\nfacebook: posts a PNG photo of 64x48", printed.ToString());
		Assert.Equal(3, Position("Share").z);
	}

	[Theory]
	[InlineData(1, "Retry", 1, 1)]
	[InlineData(1, "Menu", 0, 1)]
	[InlineData(2, "Retry", 1, 0.5f)]
	[InlineData(2, "Menu", 0, 1)]
	public void LeavingALevel(int level, string button, int loaded, float timeScale)
	{
		Open(level);
		// Leaving the flight, and the game-over Menu button, must restore timeScale 1, while the
		// game-over Retry keeps 0.5.
		Time.timeScale = 0.5f;
		Do("click " + button);
		Assert.Equal((loaded, timeScale), (Application.loadedLevel, Time.timeScale));
	}
}
