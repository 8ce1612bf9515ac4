/*
 * Spawns projectile and shield instances for attacks and hands each attack's data to the TImpact
 * component on the spawned object. Atira uses the prefab carried in the attack, otherwise one of
 * three inspector prefabs chosen by number, and fires it from the origin transform. AtivaShield
 * spawns the shield prefab and passes the attack data to its dome child.
 */
using System;
using UnityEngine;

public class TShootManager : MonoBehaviour
{
	public Rigidbody projectile1;

	public Rigidbody projectile2;

	public Rigidbody projectile3;

	public Transform shield;

	private void Start ()
	{
	}

	private void Update ()
	{
	}

	public void Atira (TAtaqueStruct aAtaque)
	{
		Rigidbody projectile = aAtaque.projectile;
		// A prefab carried in the attack takes priority; the numeric slot is only a fallback, and
		// with neither the call does nothing.
		if (projectile == null) {
			projectile = this.GetProjetil (aAtaque.projetil);
		}
		if (projectile == null) {
			return;
		}
		Rigidbody shot = (Rigidbody)UnityEngine.Object.Instantiate (projectile, aAtaque.transfOrigem.position, aAtaque.transfOrigem.rotation);
		// Speed is tripled along the origin's forward axis, so a speed of 10 gives 30 units per
		// second.
		shot.velocity = aAtaque.transfOrigem.forward * (aAtaque.speed * 3f);
		float lifeTime = 4f;
		if (aAtaque.tipo == 1) {
			lifeTime = 2f;
		}
		TImpact tImpact = (TImpact)shot.gameObject.GetComponent (typeof(TImpact));
		tImpact.ataqueStruct = aAtaque;
		// Only type 1 shots are destroyed, 2 seconds after spawning.
		if (aAtaque.tipo == 1) {
			UnityEngine.Object.Destroy (shot.gameObject, lifeTime);
		}
	}

	public Transform AtivaShield (Transform aTrans, TAtaqueStruct aAtaque)
	{
		Transform result = (Transform)UnityEngine.Object.Instantiate (this.shield, aTrans.position, aTrans.rotation);
		// The shield prefab must contain a child named Dometracks that carries a TImpact
		// component.
		Transform dome = result.FindChild ("Dometracks");
		TImpact tImpact = (TImpact)dome.gameObject.GetComponent (typeof(TImpact));
		tImpact.ataqueStruct = aAtaque;
		return result;
	}

	private Rigidbody GetProjetil (int aTipo)
	{
		if (aTipo == 1) {
			return this.projectile1;
		}
		if (aTipo == 2) {
			return this.projectile2;
		}
		if (aTipo == 3) {
			return this.projectile3;
		}
		return null;
	}
}
