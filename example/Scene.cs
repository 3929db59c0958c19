// An example scene: it holds what a Unity scene would, and plays the engine.
using UnityEngine;
using UnityEngine.AI;

public class Scene
{
	public DogBehaviour dog;
	GameObject player = new();

	public Scene()
	{
		var manager = new GameObject();
		manager.AddComponent<GameManager>().player = player;
		manager.AddComponent<AudioSource>();
		// These go on before DogBehaviour, so they already exist when AddComponent runs its Awake.
		var dogObj = new GameObject();
		dogObj.AddComponent<NavMeshAgent>();
		dogObj.AddComponent<Animator>();
		dogObj.AddComponent<AudioSource>();
		dogObj.AddComponent<Collider>();
		dog = dogObj.AddComponent<DogBehaviour>();
		dog.attackObj = new GameObject();
		dog.attackObj.SetActive(false);
		dog.bark = new AudioClip();
	}

	public void Frame(float seconds, float playerX)
	{
		player.transform.position = new Vector3 { x = playerX };
		// Position and time change before the dog's frame, so its Update and any due coroutines
		// see this frame's values.
		Time.time += seconds;
		dog.Frame();
	}

	static void Main()
	{
		var scene = new Scene();
		scene.dog.SetAlert();
		// Four one-second frames move the player from x 4 to 1; the hits that follow repeat until
		// the kill count leaves zero, and go on forever if none raises it.
		for (int x = 4; x >= 1; x--) scene.Frame(1, x);
		while (GameManager.Instance.enemiesKilled == 0) scene.dog.OnHit(new CoverShooter.Hit { Damage = 40 });
		MonoBehaviour.print("Enemies killed " + GameManager.Instance.enemiesKilled);
	}
}
