/*
 * Tests the camera follow, the shot and shield copies and the screen-scaling helpers against the
 * engine classes of this project. Every new GameObject is added to the shared Player.objects, so
 * the shot tests find copies there by their "(Clone)" name. Time.time and the screen size are
 * static and shared by all tests: the shot test only moves time forward, and the scaling test puts
 * the screen back to 1024 x 768 when it ends.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void SmoothFollowTurnsAndRisesBehindTheTarget ()
	{
		SmoothFollow follow = new GameObject ("Camera").AddComponent<SmoothFollow> ();
		Transform camera = follow.transform;
		camera.position = new Vector3 (0, 2, -10);
		// With no target, LateUpdate must leave the camera where it was.
		follow.LateUpdate ();
		Assert.Equal (new Vector3 (0, 2, -10), camera.position);

		follow.target = new GameObject ("Target").transform;
		follow.target.position = new Vector3 (0, 1, 0);
		follow.target.rotation = Quaternion.Euler (0, 90, 0);
		Time.deltaTime = 1 / 60f;
		follow.LateUpdate ();
		// 4.5 degrees is 5% of the 90-degree gap, covered in one 1/60 s frame; ten units behind
		// along that yaw is about (-0.785, 0, -9.969).
		Vector3 behind = Quaternion.Euler (0, 4.5f, 0) * Vector3.forward * -10;
		Assert.Equal (4.5f, camera.eulerAngles.y, 3);
		// The expected rise is 4 * 2 / 60, about 0.133, so the height becomes about 2.133.
		Assert.Equal (2 + 4 * 2 / 60f, camera.position.y, 3);
		Assert.Equal (behind.x, camera.position.x, 3);
		Assert.Equal (behind.z, camera.position.z, 3);
		Vector3 look = follow.target.position - camera.position;
		// The camera's forward y must match the normalized direction to the target (look.y is
		// about 1 - 2.133 = -1.133), so it tilts down to face the target after moving.
		Assert.Equal (look.y / System.MathF.Sqrt (look.x * look.x + look.y * look.y + look.z * look.z), camera.forward.y, 3);
	}

	/// <summary>
	/// The prefab bullet needs a TImpact so that its copies can carry the attack; it is set as
	/// projectile2, the shooter's own projectile.
	/// </summary>
	private static TShootManager Shooter (out Rigidbody prefab)
	{
		GameObject bullet = new GameObject ("Bullet");
		prefab = bullet.AddComponent<Rigidbody> ();
		bullet.AddComponent<TImpact> ();
		TShootManager shooter = new GameObject ("Shooter").AddComponent<TShootManager> ();
		shooter.projectile2 = prefab;
		return shooter;
	}

	/// <summary>
	/// The origin's 90-degree yaw turns its forward to +x, so a shot should fly along x and not z.
	/// </summary>
	private static TAtaqueStruct Attack (int projetil, int tipo)
	{
		Transform origin = new GameObject ("Gun").transform;
		origin.position = new Vector3 (1, 2, 3);
		origin.rotation = Quaternion.Euler (0, 90, 0);
		return new TAtaqueStruct { projetil = projetil, transfOrigem = origin, speed = 10, tipo = tipo };
	}

	[Fact]
	public void AtiraFiresACopyAlongTheOrigin ()
	{
		Rigidbody prefab;
		TShootManager shooter = Shooter (out prefab);
		TAtaqueStruct attack = Attack (2, 1);
		shooter.Atira (attack);
		// FindLast, because earlier tests also leave Bullet(Clone) objects in the shared list; the
		// last match is the copy just made.
		GameObject quick = Player.objects.FindLast (o => o.name == "Bullet(Clone)");
		shooter.Atira (Attack (2, 2));
		GameObject slow = Player.objects.FindLast (o => o.name == "Bullet(Clone)");
		Rigidbody flying = (Rigidbody)quick.GetComponent (typeof(Rigidbody));
		Assert.Equal (new Vector3 (1, 2, 3), quick.transform.position);
		// Speed 10 gives a velocity of 30 along x, three times the attack's speed, while the
		// prefab's own velocity stays zero.
		Assert.Equal (30, flying.velocity.x, 3);
		Assert.Equal (0, flying.velocity.z, 3);
		// The copy's TImpact holds this attack, but the prefab's TImpact is left unset.
		Assert.Same (attack.transfOrigem, ((TImpact)quick.GetComponent (typeof(TImpact))).ataqueStruct.transfOrigem);
		Assert.Null (((TImpact)prefab.gameObject.GetComponent (typeof(TImpact))).ataqueStruct.transfOrigem);
		Assert.Equal (new Vector3 (), prefab.velocity);
		// Shared time only moves forward: the tipo 1 copy still counts as alive after 1.9 s and as
		// destroyed at 2.0 s, while the tipo 2 copy outlives it.
		Time.time += 1.9f;
		Assert.True (quick);
		Time.time += 0.1f;
		Assert.False (quick);
		Assert.True (slow);
	}

	[Fact]
	public void AtiraPrefersTheAttacksOwnProjectile ()
	{
		Rigidbody prefab;
		TShootManager shooter = Shooter (out prefab);
		TAtaqueStruct attack = Attack (2, 2);
		attack.projectile = new GameObject ("Arrow").AddComponent<Rigidbody> ();
		attack.projectile.gameObject.AddComponent<TImpact> ();
		shooter.Atira (attack);
		// An attack's own projectile is copied in place of projectile2.
		Assert.Contains (Player.objects, o => o.name == "Arrow(Clone)");
		Assert.DoesNotContain (Player.objects, o => o.name == "Bullet(Clone)");
		int count = Player.objects.Count;
		// Attack itself makes one new Gun object, so count + 1 means projetil 7 made no copy at
		// all.
		shooter.Atira (Attack (7, 2));
		Assert.Equal (count + 1, Player.objects.Count);
	}

	[Fact]
	public void AtivaShieldCopiesTheShieldAndArmsItsDome ()
	{
		Rigidbody prefab;
		TShootManager shooter = Shooter (out prefab);
		shooter.shield = new GameObject ("Shield").transform;
		GameObject dome = new GameObject ("Dometracks");
		dome.AddComponent<TImpact> ();
		dome.transform.parent = shooter.shield;
		TAtaqueStruct attack = Attack (0, 3);
		// The returned transform belongs to a fresh copy placed at the origin with its 90-degree
		// yaw.
		Transform shield = shooter.AtivaShield (attack.transfOrigem, attack);
		Assert.NotSame (shooter.shield, shield);
		Assert.Equal (new Vector3 (1, 2, 3), shield.position);
		Assert.Equal (90, shield.eulerAngles.y, 3);
		// Only the copied child Dometracks gets tipo 3; the original dome's TImpact keeps 0.
		Assert.Equal (3, ((TImpact)shield.FindChild ("Dometracks").gameObject.GetComponent (typeof(TImpact))).ataqueStruct.tipo);
		Assert.Equal (0, ((TImpact)dome.GetComponent (typeof(TImpact))).ataqueStruct.tipo);
	}

	[Fact]
	public void TUtilScalesToTheScreen ()
	{
		// 10% of 200 is 20 and 50 is 25% of 200; a whole of 0 gives 0.
		Assert.Equal (20f, TUtil.GetValorFromPercent (200, 10));
		Assert.Equal (25f, TUtil.GetPercent (50, 200));
		Assert.Equal (0f, TUtil.GetPercent (50, 0));
		Screen.width = 2048;
		Screen.height = 1536;
		// At 2048 x 1536 sizes double against the 1024 x 768 base, so 512 becomes 1024.
		Assert.Equal (1024f, TUtil.GetPixelRelativeW (512));
		Assert.Equal (768f, TUtil.GetPixelRelativeH (384));
		// 2048 wide counts as both, 1136 as retina only and 800 as neither.
		Assert.True (TUtil.GetIsPad3 () && TUtil.GetIsRetina ());
		Screen.width = 1136;
		Assert.False (TUtil.GetIsPad3 ());
		Assert.True (TUtil.GetIsRetina ());
		Screen.width = 800;
		Assert.False (TUtil.GetIsRetina ());
		// The screen size is shared, so other tests need it put back.
		Screen.width = 1024;
		Screen.height = 768;
	}
}
