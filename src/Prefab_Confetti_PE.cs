using UnityEngine;

/// <summary>
/// This component carries no logic; both Start and Update are empty.
/// </summary>
public class Prefab_Confetti_PE : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
