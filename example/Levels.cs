// The host's part, as the game's three scenes would hold them: level 0 the menu, 1 the flight,
// 2 game over, built in code.
using UnityEngine;

/// <summary>
/// One object for each script, with the public fields set as a scene would, and blank placeholder
/// textures and sounds with names.
/// </summary>
public static class Levels
{
	// Scrolling objects' own +x points left; the airplane's own +z points down.
	static readonly Quaternion left = Quaternion.Euler(0, 180, 0);
	/// <summary>
	/// Euler(90, 0, 0) is a quarter turn about x alone, so Translate(0, 0, d) on the airplane moves
	/// it by -d in world y, and Euler(0, 180, 0) turns Translate(d, 0, 0) into -d in world x.
	/// </summary>
	static readonly Quaternion down = Quaternion.Euler(90, 0, 0);

	/// <summary>
	/// Levels 0 and 1 get the menu and the flight, and any other number, negative ones included,
	/// builds the game-over scene. Engine.Load calls this on an emptied scene and sends Start to
	/// every object after it returns.
	/// </summary>
	public static void Build(int level)
	{
		if (level == 0)
			Menu();
		else if (level == 1)
			Flight();
		else
			GameOver();
	}

	static void Menu()
	{
		// The cameras sit 30 apart in x, all at z -10. HighScore is placed at x 60 beside cam3 and
		// BackMenu at 26 near cam2. CamChooser is the one script handed all three cameras.
		Camera cam1 = Cam("cam1", 0), cam2 = Cam("cam2", 30), cam3 = Cam("cam3", 60);
		CamChooser chooser = new GameObject("CamChooser").AddComponent<CamChooser>();
		chooser.cam1 = cam1;
		chooser.cam2 = cam2;
		chooser.cam3 = cam3;
		HighScoreNumber highScore = Add<HighScoreNumber>("HighScore", 60, 1);
		highScore.scoreText = Text("HighScoreText", 60, 0);
		About about = Add<About>("About", -4, -3);
		about.cam1 = cam1;
		about.cam2 = cam2;
		BackMenu back = Add<BackMenu>("BackMenu", 26, -3);
		back.cam1 = cam1;
		back.cam2 = cam2;
		HighScoreScript highScores = Add<HighScoreScript>("HighScores", 0, -3);
		highScores.cam1 = cam1;
		highScores.cam3 = cam3;
		Add<Play>("Play", 0, 0);
		// Animation.Play prints this object's name, and the Start object's AnimationController
		// gets this transform and the clip.
		GameObject plane = Make("airplane", -6, 1);
		plane.AddComponent<Animation>();
		plane.AddComponent<StartAirplane>();
		AnimationController start = Add<AnimationController>("Start", 0, -1.5f);
		start.airplane = plane.transform;
		start.startAirplane = Clip("startAirplane");
		Add<Exit>("Exit", 4, -3);
		Add<FbLike>("FbLike", 5, 3);
		Add<TwitterPage>("Twitter", 6, 3);
		Add<gplus>("Gplus", 7, 3);
		MuteAudio mute = Add<MuteAudio>("Mute", 7, -3);
		// Textures gives volume0 and volume1 here.
		mute.volumeIcons = Textures("volume", 2);
		mute.soundControllerButton = mute.transform;
		// Nine textures, flutur0 to flutur8.
		Add<RotateFlutur>("Flutur", 3, 2).tex = Textures("flutur", 9);
	}

	static void Flight()
	{
		Camera cam = Cam("Camera", 0);
		// Texts is built at z 4, as are Resume, Retry and Menu below, and reads Paused from the
		// start; the other objects get Make's default z of -2.
		GameObject texts = Text("Texts", 0, 0, 4).gameObject;
		texts.GetComponent<TextMesh>().text = "Paused";
		// This object has only its Transform until MoveYlli's ParticleSystem is added, and tests
		// find it by this name.
		GameObject trail = new GameObject("airplaneParticle");
		// Pengesa and Ylli start far to the right of the camera at x 0.
		GameObject pengesa = Scrolling("Pengesa", 150, 0);
		PengeseDriver obstacle = pengesa.AddComponent<PengeseDriver>();
		obstacle.speed = 5;
		obstacle.audios = new[] { Clip("bird0"), Clip("bird1") };
		obstacle.tex = Textures("pengesa", 2);
		GameObject ylli = Scrolling("Ylli", 250, 0);
		MoveYlli star = ylli.AddComponent<MoveYlli>();
		star.airplaneParticle = trail.AddComponent<ParticleSystem>();
		star.pengesa = pengesa.transform;
		star.speed = 5;
		star.mburojaAudio = Clip("turbo");

		GameObject plane = Make("airplane", -5, 0);
		plane.transform.rotation = down;
		// SendMessage reaches components in the order they were added, so on a hit AirplaneDriver
		// runs before Score and CoinCalculator. The Rigidbody starts with useGravity false.
		plane.AddComponent<Rigidbody>();
		AirplaneDriver driver = plane.AddComponent<AirplaneDriver>();
		driver.fire = Particles("fire");
		driver.parachute = Particles("parachute");
		driver.downSpeed = 4.5f;
		driver.upSpeed = 4;
		driver.tex = Textures("airplane", 3);
		driver.explode = Clip("explode");
		driver.ylli = ylli.transform;
		driver.pengesa = pengesa.transform;
		Score score = plane.AddComponent<Score>();
		score.pengesa = pengesa.transform;
		score.saPike = 10;
		score.scoreText = Text("ScoreText", -7, 4);
		CoinCalculator coins = plane.AddComponent<CoinCalculator>();
		coins.airplane = plane.transform;
		coins.coinText = Text("CoinText", 7, 4);

		// Each pickup gets its own clip, and each flag its own new array of flag0 to flag2, so the
		// scripts share no array.
		CoinPlayer coin1 = Scrolling("Coin1", 30, 0).AddComponent<CoinPlayer>();
		coin1.coinParticle = Particles("coinParticle");
		coin1.speed = 5;
		coin1.coinSound = Clip("coin");
		Coin10Player coin10 = Scrolling("Coin10", 40, -4.4f).AddComponent<Coin10Player>();
		coin10.coin10Particle = Particles("coin10Particle");
		coin10.speed = 5;
		coin10.coinSound = Clip("coin10");
		MoveFlags flag = Scrolling("Flamur", 18, 2).AddComponent<MoveFlags>();
		flag.tex = Textures("flag", 3);
		flag.speed = 6;
		flag.flagSound = Clip("flag");
		flag.firework = Particles("firework");
		MoveFlags1 flag1 = Scrolling("Flamur1", 20, -2).AddComponent<MoveFlags1>();
		flag1.tex = Textures("flag", 3);
		flag1.speed = 6;
		flag1.flagSound = Clip("flag");
		flag1.firework1 = Particles("firework1");
		MoveFlags2 flag2 = Scrolling("Flamur2", 20, 0).AddComponent<MoveFlags2>();
		flag2.tex = Textures("flag", 3);
		flag2.speed = 6;
		flag2.flagSound = Clip("flag");
		flag2.firework2 = Particles("firework2");
		// The edges carry no script, only Make's Renderer, Collider and AudioSource, so a hit on
		// one reaches only the plane's scripts.
		Make("upCollider", 0, 5.5f);
		Make("downCollider", 0, -5.5f);

		SpeedUp speedUp = Add<SpeedUp>("SpeedUp", -6, -4);
		speedUp.airplane = plane.transform;
		speedUp.saCoinsPerSpeedUp = 10;
		PauseGame pause = Add<PauseGame>("Pause", 7, -4);
		pause.cam = cam;
		pause.texts = texts;
		pause.airoplani = plane.transform;
		pause.ylli = ylli.transform;
		ResumeGame resume = Add<ResumeGame>("Resume", 0, -1, 4);
		resume.cam = cam;
		resume.texts = texts;
		resume.airoplani = plane.transform;
		resume.ylli = ylli.transform;
		Add<Retry>("Retry", -2, -2, 4);
		Add<MenuFromGame>("Menu", 2, -2, 4);
	}

	static void GameOver()
	{
		// ScoreText, CoinText, Retry and Menu reuse the flight's names, Retry and Menu with other
		// scripts. Load empties Engine.Objects first, so Find meets only these.
		GameOverAnimation count = Add<GameOverAnimation>("GameOver", 0, 3);
		count.newHighScore = Particles("newHighScore");
		count.highScoreSound = Clip("highScore");
		count.scoreTxt = Text("ScoreText", 0, 1);
		count.coinTxt = Text("CoinText", 0, 0);
		Add<UseCoins>("UseCoins", -3.2f, -0.15f);
		ShareButton share = Add<ShareButton>("Share", 3, -2);
		share.shareButtoni = share.transform;
		Add<Retry1>("Retry", -2, -3);
		Add<ReturnMenu>("Menu", 2, -3);
	}

	/// <summary>
	/// Every object made here gets a white material with no texture, a Collider for the host's hit
	/// command and an AudioSource. The GameObject constructor adds the Transform and registers the
	/// object in Engine.Objects.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z = -2)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		o.AddComponent<Renderer>();
		o.AddComponent<Collider>();
		o.AddComponent<AudioSource>();
		return o;
	}

	static GameObject Scrolling(string name, float x, float y)
	{
		GameObject o = Make(name, x, y);
		o.transform.rotation = left;
		return o;
	}

	/// <summary>
	/// A button, or another object with a script; a click sound where the script has one.
	/// </summary>
	static T Add<T>(string name, float x, float y, float z = -2) where T : MonoBehaviour, new()
	{
		// GetField finds only a public field named click. A script without one is left as it is,
		// and one with it gets a fresh clip whose PlayOneShot prints sound: click.
		T script = Make(name, x, y, z).AddComponent<T>();
		typeof(T).GetField("click")?.SetValue(script, Clip("click"));
		return script;
	}

	/// <summary>
	/// Cameras have no Renderer, so show prints only their position and whether they are on.
	/// </summary>
	static Camera Cam(string name, float x)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, -10);
		o.AddComponent<AudioSource>();
		return o.AddComponent<Camera>();
	}

	/// <summary>
	/// The TextMesh's text starts empty.
	/// </summary>
	static TextMesh Text(string name, float x, float y, float z = -2)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o.AddComponent<TextMesh>();
	}

	/// <summary>
	/// Particle objects stay at the origin, and Emit prints the object's name, as in particles:
	/// fire emits 50.
	/// </summary>
	static Transform Particles(string name)
	{
		GameObject o = new GameObject(name);
		o.AddComponent<ParticleEmitter>();
		return o.transform;
	}

	/// <summary>
	/// Each call makes a new clip, known only by its name in the sound: lines.
	/// </summary>
	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>
	/// Names are numbered from 0: Textures("airplane", 3) gives airplane0, airplane1 and airplane2,
	/// and a count of 0 gives an empty array.
	/// </summary>
	static Texture[] Textures(string name, int count)
	{
		Texture[] textures = new Texture[count];
		for (int i = 0; i < count; i++)
			textures[i] = new Texture { name = name + i };
		return textures;
	}
}
