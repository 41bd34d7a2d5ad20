/*
 * Holds one shared static level number and nothing else.
 */
using UnityEngine;

public class mynewmeu : MonoBehaviour
{
	public static int LevelNum;
}
