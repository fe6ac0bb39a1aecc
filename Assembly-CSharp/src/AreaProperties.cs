using UnityEngine;

/// <summary>
/// A start region placed in the scene: units spawn at random points within Radius of it, facing
/// its forward direction.
/// </summary>
public class AreaProperties : MonoBehaviour
{
    public float Radius = 2f;

    /// <summary>
    /// The region's facing flattened onto the ground.
    /// </summary>
    public Vector3 GetForward()
    {
        Vector3 forward = transform.forward;
        forward.y = 0f;
        return forward.normalized;
    }

    public Vector3 GetRandomPos()
    {
        Vector3 offset = Quaternion.AngleAxis(Random.Range(0f, 360f), Vector3.up) * GetForward();
        return transform.position + offset * Random.Range(0f, Radius);
    }
}
