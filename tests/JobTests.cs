using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in keeps static state, so the tests run one at a time and each starts from a reset.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests
{
	public JobTests ()
	{
		Engine.Reset ();
	}

	/// <summary>
	/// Destroy takes an object out of the engine's list, so an object counts as live while a search
	/// by its own tag still finds it.
	/// </summary>
	static bool Live (GameObject o) => GameObject.FindGameObjectsWithTag (o.tag).Contains (o);

	/// <summary>
	/// InlineData can only pass a Type, so the generic AddComponent is closed over it by
	/// reflection. Plain GetMethod sees only public methods, so the private overload causes no
	/// ambiguity.
	/// </summary>
	static object Add (GameObject o, Type script) => typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (script).Invoke (o, null);

	/// <summary>
	/// The tag alone decides what kind of pickup this is. The object is returned so the test can
	/// check whether the player's script removed it.
	/// </summary>
	static GameObject Pickup (GameObject player, string tag)
	{
		GameObject pill = new GameObject ("pill") { tag = tag };
		player.SendMessage ("OnTriggerEnter2D", pill.AddComponent<Collider2D> ());
		return pill;
	}

	/// <summary>
	/// The step runs Start on the new Colliderscript, so each test begins with a started player.
	/// </summary>
	static GameObject Player (int maxPill = 10)
	{
		GameObject player = new GameObject ("bipolargamehead_01") { tag = "Player" };
		player.AddComponent<Rigidbody2D> ();
		Engine.Set (player.AddComponent<Colliderscript> (), "maxPill", maxPill);
		Engine.Step (0.1f);
		return player;
	}

	[Theory]
	[InlineData ("real", "BPVoluntary")]
	[InlineData ("notreal", "BPInvoluntary")]
	public void FourRealOrNotrealPickupsLoadTheirScene (string tag, string scene)
	{
		GameObject player = Player ();
		for (int i = 0; i < 3; i++)
			Pickup (player, tag);
		// The fourth pickup plays the sound and removes its pill at once. The scene is asked only
		// on the following frame, so the load happens in a frame, not in the trigger.
		Engine.Step (0.1f);
		Assert.Null (SceneManager.sceneAsked);
		GameObject last = Pickup (player, tag);
		Assert.True (player.GetComponent<AudioSource> ().isPlaying);
		Assert.False (Live (last));
		Engine.Step (0.1f);
		Assert.Equal (scene, SceneManager.sceneAsked);
	}

	[Fact]
	public void PillCountAtMaxPillHoldsGravityAtZeroAfterDownpill ()
	{
		// With maxPill 2, the second pill reaches the limit. Downpill leaves gravity at 1 at once,
		// but the next frame sets it to 0.
		GameObject player = Player (2);
		Rigidbody2D body = player.GetComponent<Rigidbody2D> ();
		Pickup (player, "pills");
		Engine.Step (0.1f);
		Assert.Equal (1f, body.gravityScale);
		Pickup (player, "pills");
		Pickup (player, "downpill");
		Assert.Equal (1f, body.gravityScale);
		Engine.Step (0.1f);
		Assert.Equal (0f, body.gravityScale);
	}

	[Fact]
	public void UppillAndDownpillSetGravityWithSound ()
	{
		GameObject player = Player ();
		// Uppill and downpill change gravity inside the trigger itself, with no frame needed.
		Pickup (player, "uppill");
		Assert.Equal (0f, player.GetComponent<Rigidbody2D> ().gravityScale);
		Assert.True (player.GetComponent<AudioSource> ().isPlaying);
		Pickup (player, "downpill");
		Assert.Equal (1f, player.GetComponent<Rigidbody2D> ().gravityScale);
	}

	[Fact]
	public void DoorPickupLoadsRealityWithNoSound ()
	{
		GameObject player = Player ();
		// A Door pickup is removed and asks for BPReality at once, with no frame and no sound.
		GameObject door = Pickup (player, "Door");
		Assert.False (Live (door));
		Assert.Equal ("BPReality", SceneManager.sceneAsked);
		Assert.False (player.GetComponent<AudioSource> ().isPlaying);
	}

	[Theory]
	[InlineData (typeof (LoadBeginCollis), "BPGame")]
	[InlineData (typeof (LoadHallucCollis), "BPHallucinations")]
	[InlineData (typeof (loadcongratulations), "Congratulationslevel")]
	[InlineData (typeof (loaddischargescene), "discharged")]
	public void DoorLoadsItsSceneOnlyWhenThePlayerTouchesIt (Type script, string scene)
	{
		GameObject door = new GameObject ("door");
		Add (door, script);
		// Both colliders are Untagged, so only the name bipolargamehead_01 tells the player from
		// the rock.
		door.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject ("rock") });
		Assert.Null (SceneManager.sceneAsked);
		door.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject ("bipolargamehead_01") });
		Assert.Equal (scene, SceneManager.sceneAsked);
	}

	[Theory]
	[InlineData (typeof (LoadBeginning), "OpenerScene")]
	[InlineData (typeof (LoadScene01), "BPGame")]
	[InlineData (typeof (LoadPsychW), "BipolarGame2020")]
	[InlineData (typeof (Loadhotdog), "BPHotdoglevel")]
	public void StoryScreenLoadsFiveSecondsAfterAKey (Type script, string scene)
	{
		GameObject screen = new GameObject ("screen");
		Add (screen, script);
		// The key's frame is at time 1, and the steps reach time 5 with no scene. The load comes
		// at time 6, five seconds after the key.
		Input.anyKeyDown = true;
		Engine.Step (1f);
		Input.anyKeyDown = false;
		for (int i = 0; i < 4; i++)
			Engine.Step (1f);
		Assert.Null (SceneManager.sceneAsked);
		Engine.Step (1f);
		Assert.Equal (scene, SceneManager.sceneAsked);
	}

	[Fact]
	public void LoadLevel03LoadsOnTheKeysFrame ()
	{
		new GameObject ("screen").AddComponent<LoadLevel03> ();
		// With no wait, the load comes in the same frame the key is down.
		Engine.Step (1f);
		Assert.Null (SceneManager.sceneAsked);
		Input.anyKeyDown = true;
		Engine.Step (1f);
		Assert.Equal ("BPHallucinations", SceneManager.sceneAsked);
	}

	[Fact]
	public void PlayerControlScalesEachAxisByItsAdjustAndSpeed ()
	{
		GameObject player = new GameObject ("player");
		playerControl control = player.AddComponent<playerControl> ();
		player.AddComponent<Rigidbody2D> ();
		control.speed = 5f;
		Engine.Set (control, "horizontalAdjust", 2f);
		Engine.Set (control, "verticalAdjust", 3f);
		Input.axes["Horizontal"] = 1f;
		Input.axes["Vertical"] = 0.5f;
		// Per axis the force is axis × speed × adjust: 1 × 5 × 2 = 10 and 0.5 × 5 × 3 = 7.5.
		Engine.Step (0.1f);
		Assert.Equal (new Vector2 (10f, 7.5f), player.GetComponent<Rigidbody2D> ().force);
	}

	[Theory]
	[InlineData (typeof (PlayerControllerHallucinations))]
	[InlineData (typeof (PlayerControllerPsychWard))]
	public void PlayerControllerPushesByAxesTimesSpeed (Type script)
	{
		GameObject player = new GameObject ("player");
		player.AddComponent<Rigidbody2D> ();
		object control = Add (player, script);
		Engine.Set (control, "speed", 4f);
		Input.axes["Horizontal"] = -1f;
		Input.axes["Vertical"] = 0.5f;
		// There are no adjust fields here: -1 × 4 = -4 and 0.5 × 4 = 2.
		Engine.Step (0.1f);
		Assert.Equal (new Vector2 (-4f, 2f), player.GetComponent<Rigidbody2D> ().force);
	}

	[Theory]
	[InlineData (typeof (CompleteCameraController), "player")]
	[InlineData (typeof (cameracontroller), "bipolargamehead_01")]
	public void CameraKeepsItsStartingOffset (Type script, string field)
	{
		GameObject player = new GameObject ("player");
		player.transform.position = new Vector3 (1f, 2f, 0f);
		GameObject camera = new GameObject ("camera");
		camera.transform.position = new Vector3 (1f, 3f, -10f);
		Engine.Set (Add (camera, script), field, player);
		// The first frame keeps the offset (0, 1, -10). After the player moves to (6, -1, 0), the
		// camera ends at (6, 0, -10).
		Engine.Step (0.1f);
		player.transform.position = new Vector3 (6f, -1f, 0f);
		Engine.Step (0.1f);
		Assert.Equal (new Vector3 (6f, 0f, -10f), camera.transform.position);
	}

	[Theory]
	[InlineData (typeof (Pillbot), "pillprefab", 10f)]
	[InlineData (typeof (sleepypillbot), "sleepypillprefab", 30f)]
	[InlineData (typeof (upperpillbot), "upperpillprefab", 30f)]
	public void SpawnerCopiesThePrefabAtOnceThenEachTime (Type script, string field, float range)
	{
		GameObject prefab = new GameObject ("pill") { tag = "pills" };
		prefab.transform.position = new Vector3 (0f, 7f, 0f);
		object bot = Add (new GameObject ("bot"), script);
		Engine.Set (bot, field, prefab);
		Engine.Set (bot, "time", 2f);
		GameObject[] Copies () => GameObject.FindGameObjectsWithTag ("pills").Where (o => o != prefab).ToArray ();
		// The prefab is tagged pills and stays live, so Copies leaves it out. With time 2, a copy
		// appears at time 1 at y 7 and a random x within ±range, none at time 2, and the second at
		// time 3.
		Engine.Step (1f);
		GameObject first = Assert.Single (Copies ());
		Assert.Equal (7f, first.transform.position.y);
		Assert.InRange (first.transform.position.x, -range, range);
		Engine.Step (1f);
		Assert.Single (Copies ());
		Engine.Step (1f);
		Assert.Equal (2, Copies ().Length);
	}

	[Theory]
	[InlineData (typeof (Destroy), -12f)]
	[InlineData (typeof (updestroy), -6f)]
	[InlineData (typeof (sleepydestroy), -5f)]
	public void FallenObjectIsRemovedBelowItsLineOnly (Type script, float line)
	{
		GameObject pill = new GameObject ("pill");
		Add (pill, script);
		// The pill sits half a unit each side of the line; with Destroy, y -11.5 survives and y
		// -12.5 is removed.
		pill.transform.position = new Vector3 (0f, line + 0.5f, 0f);
		Engine.Step (0.1f);
		Assert.True (Live (pill));
		pill.transform.position = new Vector3 (0f, line - 0.5f, 0f);
		Engine.Step (0.1f);
		Assert.False (Live (pill));
	}

	[Fact]
	public void AudioTriggerPlaysOnAnyCollision ()
	{
		AudioTrigger trigger = new GameObject ("speaker").AddComponent<AudioTrigger> ();
		trigger.audioSource = new GameObject ("source").AddComponent<AudioSource> ();
		// A plain rock is enough, and the source played sits on another object.
		trigger.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject ("rock") });
		Assert.True (trigger.audioSource.isPlaying);
	}

	[Fact]
	public void TriggerAudioPlaysOnlyForThePlayer ()
	{
		GameObject speaker = new GameObject ("speaker");
		speaker.AddComponent<AudioSource> ();
		speaker.AddComponent<triggeraudio> ();
		speaker.SendMessage ("OnTriggerEnter2D", new GameObject ("rock").AddComponent<Collider2D> ());
		Assert.False (speaker.GetComponent<AudioSource> ().isPlaying);
		// Collider2D.tag reads its object's tag, so only an object tagged Player starts the sound.
		speaker.SendMessage ("OnTriggerEnter2D", new GameObject ("player") { tag = "Player" }.AddComponent<Collider2D> ());
		Assert.True (speaker.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void TremorSoundPlaysItsClipOnlyOnContact ()
	{
		GameObject rock = new GameObject ("rock");
		AudioSource source = rock.AddComponent<AudioSource> ();
		TremorSoundController tremor = rock.AddComponent<TremorSoundController> ();
		tremor.tremor = new AudioClip ();
		// Start turns off playOnAwake and sets the clip, and the sound waits for a contact.
		Engine.Step (0.1f);
		Assert.False (source.playOnAwake);
		Assert.Same (tremor.tremor, source.clip);
		Assert.False (source.isPlaying);
		rock.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject ("bipolargamehead_01") });
		Assert.True (source.isPlaying);
	}

	[Fact]
	public void ScrollMovesAgainstHorizontalInput ()
	{
		ScrollScript scroll = new GameObject ("background").AddComponent<ScrollScript> ();
		scroll.scrollSpeed = 2f;
		Input.axes["Horizontal"] = 1f;
		// -1 is 2 × 1 × 0.5 with the sign flipped, against the input.
		Engine.Step (0.5f);
		Assert.Equal (-1f, scroll.offset.x);
	}

	[Fact]
	public void EscapeHeldAsksToQuit ()
	{
		new GameObject ("quit").AddComponent<escapequit> ();
		// No quit is asked until Escape is among the held keys.
		Engine.Step (0.1f);
		Assert.False (Application.quitAsked);
		Input.keys.Add (KeyCode.Escape);
		Engine.Step (0.1f);
		Assert.True (Application.quitAsked);
	}
}
