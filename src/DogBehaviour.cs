/*
 * A NavMesh enemy that stays idle until alerted, then chases the player every frame and, once
 * within attackDist, runs a timed attack: it enables attackObj for 0.15 s, then halts for 3 s
 * before chasing again. Hits subtract health, alert it once, and either play a short stagger or
 * kill it, notifying GameManager and destroying the object after 4 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class DogBehaviour : MonoBehaviour
{
	private NavMeshAgent agent;

	public GameObject attackObj;
	public float attackDist = 1;
	private bool alert;

    [Tooltip("Damage given to the player")] public float damage = 0;
    public float health = 100;
    public AudioClip bark;
    

    private float remDist;
    private bool attack;
    private bool dead;
    private bool alreadyAlerted;

    // Start is called before the first frame update
    void Start()
    {
		agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
		if (alert && agent != null)
		{
			agent.SetDestination(GameManager.Instance.player.transform.position);
            // The square root of sqrMagnitude is the plain distance, so an offset of (3,0,4) gives
            // 5.
            remDist = Mathf.Sqrt((transform.position - GameManager.Instance.player.transform.position).sqrMagnitude);
			print("Distance " + remDist);

			if (remDist <= attackDist && !attack)
			{
				attack = true;
				// Clearing alert stops Update from steering during the attack; AttackCoro sets it
				// again when it ends.
				alert = false;
				StartCoroutine(AttackCoro());
			}

		}
    }

	IEnumerator AttackCoro()
	{
        GetComponent<AudioSource>().mute = true;
        GameManager.Instance.GetComponent<AudioSource>().PlayOneShot(bark);

		GetComponent<Animator>().SetTrigger("Attack");
		attackObj.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		attackObj.SetActive(false);
		agent.isStopped = true;
		GetComponent<Animator>().SetBool("Run", false);

		yield return new WaitForSeconds(3);
        GetComponent<AudioSource>().mute = false;
		GetComponent<Animator>().SetBool("Run", true);
		agent.isStopped = false;
		attack = false;
		alert = true;
    }

	public void OnHit(CoverShooter.Hit hit)
	{
        if (dead) return;
		if (health > 0)
		{
			health -= hit.Damage;

			if (!alreadyAlerted) SetAlert();
			if (health <= 0)
			{
                dead = true;
                // Ends any running attack or hit coroutine so it cannot use the agent destroyed
                // just below.
                StopAllCoroutines();
                GameManager.Instance.EnemyDie();
				GetComponent<Animator>().SetTrigger("Death");

				Destroy(GetComponent<NavMeshAgent>());
				Destroy(GetComponent<Collider>());
				Destroy(gameObject, 4f);
			}
			else
			{
				StartCoroutine(Hit());
			}
			
		}
	}

	IEnumerator Hit()
	{
		agent.isStopped = true;
		GetComponent<Animator>().SetTrigger("Hit");
		yield return new WaitForSeconds(0.3f);
		// Movement resumes only if no attack is running; otherwise AttackCoro restarts the agent
		// itself.
		agent.isStopped = attack;
    }

	public void SetAlert()
	{
        // Only the first call wakes the dog, so repeated hits do not restart it.
        if (!alreadyAlerted)
        {
            alreadyAlerted = true;
            GetComponent<AudioSource>().mute = false;
            GetComponent<Animator>().SetBool("Run", true);
            alert = true;
		}
    }
}
