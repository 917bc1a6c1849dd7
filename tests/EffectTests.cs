/*
 * Checks the short-lived effect scripts by adding each one to a fresh object, advancing simulated
 * time with Host.Step, and then reading transforms, active flags and whether objects still exist.
 * Destruction is asserted through Unity's bool conversion on objects, where a destroyed object
 * tests false. The mesh tests read and clear the static Quads and Triangles caches. They rely on
 * the SceneTest constructor resetting those statics before each test.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
	[Fact]
	public void AutoDestroyRemovesTheObjectAndItsChildrenWhenTimeRunsOut()
	{
		AutoDestroy effect = Add<AutoDestroy>();
		effect.time = 0.5f;
		GameObject child = new GameObject("Child");
		child.transform.parent = effect.transform;
		// Four steps of 0.1 s total 0.4 s, which is still under the 0.5 s lifetime, so the object
		// must survive.
		Host.Step(0.1f, 4);
		Assert.True(effect.gameObject);
		// Two more steps reach 0.6 s, which passes the lifetime.
		Host.Step(0.1f, 2);
		Assert.False(effect.gameObject);
		// Finding nothing by name shows that the child went down with its parent rather than being
		// left in the scene.
		Assert.Null(GameObject.Find("Child"));
	}

	[Fact]
	public void AutoDestroySpawnsItsParticleDetachesOrDestroysChildren()
	{
		// Two objects are set up so that one Step exercises both options. The first spawns a copy
		// of its particle and detaches its child. The second takes its child down with it.
		AutoDestroy spawning = Add<AutoDestroy>();
		spawning.destroyParticle = new GameObject("Smoke").transform;
		spawning.detachChildren = true;
		spawning.transform.position = new Vector3(3, 0, 0);
		new GameObject("Kept").transform.parent = spawning.transform;
		AutoDestroy clearing = Add<AutoDestroy>();
		clearing.destroyChildren = true;
		GameObject lost = new GameObject("Lost");
		lost.transform.parent = clearing.transform;
		Host.Step();
		// Instantiate adds a (Clone) suffix to the copy's name. The copy must sit at the spawner's
		// (3, 0, 0), compared through Vector3.ToString's one-decimal format.
		Assert.Equal("(3.0, 0.0, 0.0)", GameObject.Find("Smoke(Clone)").transform.position.ToString());
		Assert.NotNull(GameObject.Find("Kept"));
		// Because of Unity's object bool conversion, this passes only if both components and the
		// lost child are all destroyed.
		Assert.False(spawning || clearing || lost);
	}

	[Fact]
	public void ScaleAndDestroyRefractSphereGrowsThenGoes()
	{
		ScaleAndDestroyRefractSphere sphere = Add<ScaleAndDestroyRefractSphere>();
		// After 0.5 s the scale must lie between 2 and 5. A further 1.6 s, making 2.1 s in all,
		// must see the object destroyed.
		Host.Step(0.1f, 5);
		Assert.InRange(sphere.transform.localScale.x, 2, 5);
		Host.Step(0.1f, 16);
		Assert.False(sphere.gameObject);
	}

	[Fact]
	public void HitParticlesLightFadesThenDestroysItsObject()
	{
		Light light = Add<Light>();
		light.gameObject.AddComponent<HitParticlesLight>();
		Host.Step(0.1f);
		// One 0.1 s step must bring the intensity to 0.5, checked to four decimals. The next step
		// must remove the object.
		Assert.Equal(0.5f, light.intensity, 4);
		Host.Step(0.1f);
		Assert.False(light.gameObject);
	}

	[Fact]
	public void ElectricShockwaveDeactivatesAfterEachEnable()
	{
		GameObject wave = Add<ElectricShockwave>().gameObject;
		// Three 0.5 s steps (1.5 s) leave the wave active, and the fourth step, at 2 s, must
		// switch it off.
		Host.Step(0.5f, 3);
		Assert.True(wave.activeSelf);
		Host.Step(0.5f);
		Assert.False(wave.activeSelf);
		// Reactivating must restart the timer so the same pattern repeats. The test would fail if
		// the elapsed time carried over from the first run.
		wave.SetActive(true);
		Host.Step(0.5f, 3);
		Assert.True(wave.activeSelf);
		Host.Step(0.5f);
		Assert.False(wave.activeSelf);
	}

	[Fact]
	public void ExplosionLineDeactivatesAfterItsFramesOnEachEnable()
	{
		GameObject line = Add<ExplosionLine>().gameObject;
		// Two 1/60 s steps leave the line active, and one more Step must deactivate it.
		Host.Step(1f / 60, 2);
		Assert.True(line.activeSelf);
		Host.Step();
		Assert.False(line.activeSelf);
		// Re-enabling must reset the frame count so that the same pattern holds again.
		line.SetActive(true);
		Host.Step(1f / 60, 2);
		Assert.True(line.activeSelf);
		Host.Step();
		Assert.False(line.activeSelf);
	}

	[Fact]
	public void ExplosionTrailFliesOutFallsAndStops()
	{
		ExplosionTrail trail = Add<ExplosionTrail>();
		Host.Step(0.1f, 5);
		// After 0.5 s the trail must be above y = 0. After 4.5 s in all it must have fallen to y ≤
		// -1 and disabled itself.
		Assert.True(trail.transform.position.y > 0);
		Host.Step(0.1f, 40);
		Assert.False(trail.enabled);
		Assert.True(trail.transform.position.y <= -1);
	}

	[Fact]
	public void ExplosionTestCageSpawnsForAPlayerOnly()
	{
		ExplosionTestCage cage = Add<ExplosionTestCage>("Cage");
		cage.explPrefab = new GameObject("Boom");
		cage.transform.position = new Vector3(0, 4, 0);
		// SendMessage calls OnTriggerEnter by name. A collider on an untagged object named Rock
		// must not spawn the prefab.
		cage.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Rock"));
		Assert.Null(GameObject.Find("Boom(Clone)"));
		Collider player = Add<Collider>("MyPlayer");
		player.gameObject.tag = "Player";
		cage.gameObject.SendMessage("OnTriggerEnter", player);
		// Only the collider tagged Player triggers the spawn, which appears at the cage's position
		// (0, 4, 0).
		Assert.Equal("(0.0, 4.0, 0.0)", GameObject.Find("Boom(Clone)").transform.position.ToString());
	}

	[Fact]
	public void MuzzleFlashAnimateScalesAndRollsAtRandom()
	{
		MuzzleFlashAnimate flash = Add<MuzzleFlashAnimate>();
		Host.Step();
		Vector3 scale = flash.transform.localScale;
		// The scale must be uniform and between 0.5 and 1.5. The roll bound sits a hair over 90 so
		// that a rounded readback of 90 still passes.
		Assert.InRange(scale.x, 0.5f, 1.5f);
		Assert.True(scale.x == scale.y && scale.y == scale.z);
		Assert.InRange(flash.transform.localEulerAngles.z, 0, 90.01f);
	}

	[Fact]
	public void RotateAndRotateGemSpinAboutZ()
	{
		Rotate rotate = Add<Rotate>();
		RotateGem gem = Add<RotateGem>();
		Host.Step(0.1f);
		// One 0.1 s step must turn both objects 20 degrees about Z, a rate of 200 degrees per
		// second.
		Assert.Equal(20, rotate.transform.localEulerAngles.z, 3);
		Assert.Equal(20, gem.transform.localEulerAngles.z, 3);
	}

	[Fact]
	public void EnableWhenPausedFollowsDidPause()
	{
		EnableWhenPaused watcher = Add<EnableWhenPaused>();
		watcher.target = Add<Rotate>();
		// DidPause is sent by name. False must disable the target and true must enable it.
		watcher.gameObject.SendMessage("DidPause", false);
		Assert.False(watcher.target.enabled);
		watcher.gameObject.SendMessage("DidPause", true);
		Assert.True(watcher.target.enabled);
	}

	[Fact]
	public void QuadsBuildsMeshesOfAtMost10833AndCleansUp()
	{
		// 200 × 100 = 20,000 quads, split at 10,833 per mesh into 10,833 + 9,167. Each quad has 4
		// vertices and 6 triangle indices.
		Mesh[] meshes = Quads.GetMeshes(200, 100);
		Assert.Equal(new[] { 10833 * 4, 9167 * 4 }, System.Array.ConvertAll(meshes, m => m.vertices.Length));
		Assert.Equal(9167 * 6, meshes[1].triangles.Length);
		Quads.Cleanup();
		// After Cleanup the first mesh equals null under Unity's destroyed-object equality, and
		// the static cache is cleared.
		Assert.True(meshes[0] == null && Quads.meshes == null);
	}

	[Fact]
	public void QuadsReusesMeshesOnlyWhileTheCountMatchesAndAllLive()
	{
		Mesh[] meshes = Quads.GetMeshes(4, 3);
		// 4 × 3 and 3 × 4 both give 12 quads, so the cached array is returned. 16 quads is a new
		// count, so a new array is built.
		Assert.Same(meshes, Quads.GetMeshes(3, 4));
		Assert.NotSame(meshes, meshes = Quads.GetMeshes(4, 4));
		// Destroying one cached mesh forces a rebuild even when the count matches, and so does
		// Cleanup. A zero count gives an empty array.
		Object.DestroyImmediate(meshes[0]);
		Assert.NotSame(meshes, meshes = Quads.GetMeshes(4, 4));
		Quads.Cleanup();
		Assert.NotSame(meshes, Quads.GetMeshes(4, 4));
		Assert.Empty(Quads.GetMeshes(0, 4));
	}

	[Fact]
	public void TrianglesBuildsMeshesOfAtMost21666AndCleansUp()
	{
		// 300 × 100 = 30,000 triangles, split at 21,666 per mesh into 21,666 + 8,334, with 3
		// vertices each.
		Mesh[] meshes = Triangles.GetMeshes(300, 100);
		Assert.Equal(new[] { 21666 * 3, 8334 * 3 }, System.Array.ConvertAll(meshes, m => m.vertices.Length));
		Triangles.Cleanup();
		Assert.True(meshes[0] == null && Triangles.meshes == null);
	}

	[Fact]
	public void TrianglesReusesMeshesOnlyWhileTheCountMatchesAndAllLive()
	{
		// The same reuse rules as Quads apply: a matching count is reused, while a new count, a
		// destroyed mesh or Cleanup rebuilds the array.
		Mesh[] meshes = Triangles.GetMeshes(4, 3);
		Assert.Same(meshes, Triangles.GetMeshes(3, 4));
		Assert.NotSame(meshes, meshes = Triangles.GetMeshes(4, 4));
		Object.DestroyImmediate(meshes[0]);
		Assert.NotSame(meshes, meshes = Triangles.GetMeshes(4, 4));
		Triangles.Cleanup();
		Assert.NotSame(meshes, Triangles.GetMeshes(4, 4));
		Assert.Empty(Triangles.GetMeshes(0, 4));
	}

	[Fact]
	public void CameraInfoBringsACamera()
	{
		CameraInfo info = Add<CameraInfo>();
		// Adding the info script alone must leave a Camera on the object.
		Assert.NotNull(info.GetComponent(typeof(Camera)));
	}
}
