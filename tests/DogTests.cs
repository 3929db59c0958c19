/*
 * Drives the dog's Scene frame by frame to check its chase, attack, stopping and death; xUnit
 * builds a new Scene for each test, whose GameManager replaces Instance, but the static Time.time
 * is never reset.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class DogTests : Scene
{
	[Fact]
	public void Hunt()
	{
		var agent = dog.GetComponent<NavMeshAgent>();
		Frame(1, 5);
		Assert.Equal(new Vector3(), agent.destination);
		dog.SetAlert();
		Frame(1, 2);
		Assert.Equal(new Vector3 { x = 2 }, agent.destination);
		Frame(1, 1);
		Assert.Single(GameManager.Instance.GetComponent<AudioSource>().played);
		Frame(0.2f, 1);
		Assert.False(dog.attackObj.activeSelf);
		Assert.True(agent.isStopped);
		dog.OnHit(new CoverShooter.Hit { Damage = 10 });
		Frame(1, 1);
		Assert.True(agent.isStopped);
		Frame(3, 1);
		Assert.False(agent.isStopped);
	}

	[Fact]
	public void Shot()
	{
		var agent = dog.GetComponent<NavMeshAgent>();
		var hit = new CoverShooter.Hit { Damage = 60 };
		Frame(1, 5);
		dog.OnHit(hit);
		Assert.Equal(40, dog.health);
		dog.OnHit(hit);
		dog.OnHit(hit);
		Assert.Equal(1, GameManager.Instance.enemiesKilled);
		// The agent only compares equal to null once it has been passed to Destroy and its time
		// has come.
		Assert.True(agent == null);
	}
}
