/*
 * Counts kills for the scene, reached through a static Instance set in Awake.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager Instance;
	public GameObject player;
	public int enemiesKilled;

	void Awake()
	{
		Instance = this;
	}

	public void EnemyDie()
	{
		enemiesKilled++;
	}
}
