/*
 * Holds the shared volume level that other scripts copy into their audio sources.
 */
using UnityEngine;

[System.Serializable]
public class audioo : MonoBehaviour
{
	[System.NonSerialized]
	public static int Volume = 1;
}
