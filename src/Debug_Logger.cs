/*
 * Writes the elapsed game time to the Unity console once every frame.
 */
using UnityEngine;

public class Debug_Logger : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
		Debug.Log("Time: " + Time.time);
	}
}
