using UnityEngine;

/// <summary>
/// Sits on a child of the Start object, where Globals.Init looks it up.
/// </summary>
public class NetworkState : MonoBehaviour
{
}
