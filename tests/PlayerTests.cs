/*
 * Checks the player scripts: health published to PlayerPrefs, pickups by collision, first-person
 * walking, the orbit camera, enemy listing and ragdoll tagging. Player loads Level7, builds
 * MyPlayer with its health and Collection scripts, and steps once so both have started. Touch
 * sends OnCollisionEnter with a fresh object of the given name, as a contact would.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	Collection collection;
	PlayerHealthScript health;

	// MyPlayer as Level7 holds it, started.
	void Player()
	{
		Application.LoadLevel("Level7");
		health = Add<PlayerHealthScript>("MyPlayer");
		collection = health.gameObject.AddComponent<Collection>();
		collection.particals = new GameObject("Sparks");
		collection.collectSound = new AudioClip();
		Host.Step();
	}

	void Touch(string name) => collection.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject(name)));

	[Fact]
	public void PlayerHealthScriptPublishesItsHealth()
	{
		Add<PlayerHealthScript>().health = 80;
		Host.Step();
		// Health 80 is written to PlayerHP after one step.
		Assert.Equal(80, PlayerPrefs.GetFloat("PlayerHP"));
	}

	[Fact]
	public void CollectionTakesACoinBelowFullHealth()
	{
		Player();
		// PlayerHP is lowered after start, so the coin raises it from 50 to 55. The health field
		// itself reads 105.
		PlayerPrefs.SetFloat("PlayerHP", 50);
		Touch("Cionss");
		Assert.Null(GameObject.Find("Cionss"));
		Assert.Equal(collection.collectSound, Assert.Single(Host.Played).clip);
		Assert.Equal((55f, 105f), (PlayerPrefs.GetFloat("PlayerHP"), health.health));
		// The spark copy exists at once and is gone after 2.5 s.
		Assert.NotNull(GameObject.Find("Sparks(Clone)"));
		Host.Step(0.5f, 5);
		Assert.Null(GameObject.Find("Sparks(Clone)"));
	}

	[Fact]
	public void CollectionCoinDoesNotRaisePlayerHPAtFullHealth()
	{
		Player();
		// With PlayerHP at 100 the coin leaves it unchanged, yet the health field still reaches
		// 105.
		Touch("Cionss");
		Assert.Equal((100f, 105f), (PlayerPrefs.GetFloat("PlayerHP"), health.health));
	}

	[Fact]
	public void CollectionSphereClearsTheLevelAndLoadsWinScene()
	{
		Player();
		// Starting Level7 stores 7 as CurrentLevel. The Sphere sets LevelCleared to 1, advances
		// CurrentLevel to 8 and logs these two strings as they stand.
		Assert.Equal(7, PlayerPrefs.GetInt("CurrentLevel"));
		Touch("Sphere");
		Assert.Equal((1, 8), (PlayerPrefs.GetInt("LevelCleared"), PlayerPrefs.GetInt("CurrentLevel")));
		Assert.Equal(new[] { "tostartlevel0", "sdasdas7" }, Host.Log);
		// The WinScene load is delayed: the level is still Level7 after 0.1 s and is WinScene by
		// 0.3 s.
		Host.Step(0.1f);
		Assert.Equal("Level7", Application.loadedLevelName);
		Host.Step(0.1f, 2);
		Assert.Equal("WinScene", Application.loadedLevelName);
	}

	[Fact]
	public void FPSWalkerWalksByTheAxesAndJumps()
	{
		FPSWalker walker = Add<FPSWalker>("MyPlayer");
		Host.SetAxis("Vertical", 1);
		// One second at Vertical 1 moves the walker 5.4 along z on the ground. Holding Jump then
		// lifts it.
		Host.Step(0.1f, 10);
		Assert.Equal(5.4f, walker.transform.position.z, 3);
		Assert.Equal(0, walker.transform.position.y);
		Host.SetButton("Jump", true);
		Host.Step(0.1f);
		Assert.True(walker.transform.position.y > 0);
	}

	[Fact]
	public void FPSWalkerDoesNotSteerInTheAir()
	{
		FPSWalker walker = Add<FPSWalker>("MyPlayer");
		// Started 50 up, the walker falls, and the axis does not move it along z while it is
		// airborne.
		walker.transform.position = new Vector3(0, 50, 0);
		Host.SetAxis("Vertical", 1);
		Host.Step(0.1f, 10);
		Assert.Equal(0, walker.transform.position.z);
		Assert.True(walker.transform.position.y < 50);
	}

	[Fact]
	public void CameraOrbitTurnsTowardItsTargetAndSitsAboveIt()
	{
		CameraOrbit orbit = Add<CameraOrbit>("Main Camera");
		Rigidbody body = orbit.gameObject.AddComponent<Rigidbody>();
		orbit.transform.position = new Vector3(0, 0, -10);
		orbit.target = new GameObject("MyPlayer").transform;
		orbit.target.position = new Vector3(5, 0, 5);
		// One step freezes the Rigidbody's rotation and places the camera at height 90 over the
		// target. With smoothing on, it turns only 1 to 3 degrees.
		Host.Step();
		Assert.True(body.freezeRotation);
		Assert.Equal("(5.0, 90.0, 5.0)", orbit.transform.position.ToString());
		Assert.InRange(orbit.transform.localEulerAngles.y, 1, 3);
	}

	[Fact]
	public void CameraOrbitWithoutSmoothLooksStraightAtTheTarget()
	{
		CameraOrbit orbit = Add<CameraOrbit>();
		orbit.smooth = false;
		orbit.transform.position = new Vector3(0, 0, -10);
		orbit.target = new GameObject("MyPlayer").transform;
		orbit.target.position = new Vector3(10, 0, 0);
		Host.Step();
		// With smooth off, the yaw must reach 45 degrees in a single step.
		Assert.Equal(45, orbit.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void CameraOrbitWithoutATargetStaysPut()
	{
		CameraOrbit orbit = Add<CameraOrbit>();
		orbit.transform.position = new Vector3(1, 2, 3);
		Host.Step();
		// With no target, neither the position nor the rotation changes.
		Assert.Equal("(1.0, 2.0, 3.0)", orbit.transform.position.ToString());
		Assert.Equal(Quaternion.identity, orbit.transform.rotation);
	}

	[Fact]
	public void CionsListCollectsTheActiveEnemies()
	{
		new GameObject("A").tag = "Enemy";
		new GameObject("B").tag = "Enemy";
		GameObject hidden = new GameObject("C") { tag = "Enemy" };
		hidden.SetActive(false);
		new GameObject("D").tag = "Player";
		CionsList list = Add<CionsList>();
		list.Main();
		// Only active objects tagged Enemy are listed, in creation order, so the inactive C and
		// the Player-tagged D are left out.
		Assert.Equal(new[] { "A", "B" }, System.Array.ConvertAll(list.cubes, c => c.name));
	}

	[Fact]
	public void RaggdollSetupTagsTheObjectAndItsActiveChildren()
	{
		RaggdollSetup setup = Add<RaggdollSetup>("Body");
		setup.tagToSet = "Enemy";
		GameObject arm = new GameObject("Arm"), leg = new GameObject("Leg");
		arm.transform.parent = leg.transform.parent = setup.transform;
		leg.SetActive(false);
		Host.Step();
		// The inactive Leg stays Untagged, while the object and the active Arm get tagToSet.
		Assert.Equal(("Enemy", "Enemy", "Untagged"), (setup.tag, arm.tag, leg.tag));
	}
}
