/*
 * Exposes an inspector-assigned array of car objects; Start is empty.
 */
using UnityEngine;

public class GameManger : MonoBehaviour
{
	public GameObject[] car;

	private void Start()
	{
	}
}
