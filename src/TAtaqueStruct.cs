/*
 * A value type, so each holder, such as TImpact, keeps its own copy.
 */
using UnityEngine;

public struct TAtaqueStruct
{
	public Rigidbody projectile;

	public int projetil;

	public Transform transfOrigem;

	public float speed;

	public int tipo;
}
