// The start: builds in code the objects one level's scene would hold, sets their serialized
// fields, and does the engine's part through the stand-in in stubs/UnityEngine: it steps frames
// with input held, moves the player, and delivers the contacts that the engine's physics would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

const float dt = 0.5f;

GameObject player = new GameObject ("bipolargamehead_01") { tag = "Player" };
Rigidbody2D body = player.AddComponent<Rigidbody2D> ();
Engine.Set (player.AddComponent<Colliderscript> (), "maxPill", 1);
playerControl control = player.AddComponent<playerControl> ();
control.speed = 5f;
Engine.Set (control, "horizontalAdjust", 2f);
Engine.Set (control, "verticalAdjust", 1f);

GameObject camera = new GameObject ("Main Camera");
camera.transform.position = new Vector3 (0f, 1f, -10f);
camera.AddComponent<cameracontroller> ().bipolargamehead_01 = player;

GameObject pill = new GameObject ("pill") { tag = "pills" };
pill.transform.position = new Vector3 (0f, 8f, 0f);
pill.AddComponent<Collider2D> ();
pill.AddComponent<Destroy> ();
Pillbot pillbot = new GameObject ("Pillbot").AddComponent<Pillbot> ();
Engine.Set (pillbot, "pillprefab", pill);
Engine.Set (pillbot, "time", 2f);

new GameObject ("Quit").AddComponent<escapequit> ();
GameObject door = new GameObject ("door");
door.AddComponent<loadcongratulations> ();

GameObject[] Copies () => GameObject.FindGameObjectsWithTag ("pills").Where (o => o != pill).ToArray ();

// A frame, then the player moved by the force as the simplest physics would.
void Frame ()
{
	Engine.Step (dt);
	Console.WriteLine ($"{Time.time}s: force on the player {body.force}, camera at {camera.transform.position}");
	Vector3 p = player.transform.position;
	player.transform.position = new Vector3 (p.x + body.force.x * dt, p.y + body.force.y * dt, p.z);
}

Input.axes["Horizontal"] = 1f;
Input.axes["Vertical"] = 0.5f;
Frame ();
GameObject first = Copies ().Single ();
Console.WriteLine ($"pill spawned at {first.transform.position}");

player.SendMessage ("OnTriggerEnter2D", first.GetComponent<Collider2D> ());
Console.WriteLine ($"pill picked up: sound played {player.GetComponent<AudioSource> ().isPlaying}, pill removed {!Copies ().Contains (first)}");

while (Copies ().Length == 0)
	Frame ();
GameObject second = Copies ().Single ();
Console.WriteLine ($"pill spawned at {second.transform.position}; gravity scale at maxPill {body.gravityScale}");

second.transform.position = new Vector3 (second.transform.position.x, -13f, 0f);
Frame ();
Console.WriteLine ($"pill below y -12 removed {!Copies ().Contains (second)}");

door.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = player });
Console.WriteLine ($"door touched: scene asked {SceneManager.sceneAsked}");

Input.keys.Add (KeyCode.Escape);
Frame ();
Console.WriteLine ($"Escape held: quit asked {Application.quitAsked}");
