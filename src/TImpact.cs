/*
 * Carries, on a fired copy, the attack data that made it.
 */
using UnityEngine;

public class TImpact : MonoBehaviour
{
	public TAtaqueStruct ataqueStruct;
}
