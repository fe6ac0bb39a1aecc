/*
 * At start, sweeps a sphere of radius 0.9 up to 4 units from a fixed point and logs whether it hit
 * the masked layers.
 */
using UnityEngine;

public class TestAudio : MonoBehaviour 
{
	private const int CollisionLayerMask = 101376;
	// Use this for initialization
	void Start () 
	{
		Vector3 startPos = new Vector3(20.5f, 1.4f, -18.2f);
		RaycastHit hitInfo;
		bool result = Physics.SphereCast(startPos, 0.9f, new Vector3(1, 0, -0.1f), out hitInfo, 4, CollisionLayerMask);

		Debug.Log(result);
	}
}
