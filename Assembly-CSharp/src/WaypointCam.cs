/*
 * Collects this object's Transform and those of its children into a static array that FlyCam
 * follows, and draws each one as editor gizmos.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour {
    public static Transform[] waypoints;
    public Color WaypointsColor = new Color(1, 0, 0, 1);
    public bool draw = true;

    void Awake()
    {
        waypoints = transform.gameObject.GetComponentsInChildren<Transform>();
    }

    void OnDrawGizmos()
    {
        if (draw)
        {
            // Refilled here, so the shared array tracks edited children.
            waypoints = transform.gameObject.GetComponentsInChildren<Transform>();

            foreach (Transform _transform in waypoints)
            {
                Gizmos.color = WaypointsColor;
                Gizmos.DrawSphere(_transform.position, 1);
                Gizmos.color = WaypointsColor;
                Gizmos.DrawWireSphere(_transform.position, 6);
            }
        }
    }
}
