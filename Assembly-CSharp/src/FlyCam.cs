/*
 * Each frame, steers this object toward the current entry of the shared WaypointCam.waypoints
 * array, turning smoothly while always moving along its own forward axis. Once within magnitudeMax
 * of that waypoint, it advances to the next one and wraps to the first after the last. WaypointCam
 * must fill the static array before this Update first runs.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour {
    public float rotateSpeed = 1;
    public float moveSpeed = 10;
    public float magnitudeMax = 10;

    private int currentWaypoint = 0;

    void Update()
    {
        if (WaypointCam.waypoints.Length > 0)
        {
            Vector3 relativePos1 = transform.InverseTransformPoint(new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z));
            Vector3 relativePos2 = new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z);
            Quaternion rotation = Quaternion.LookRotation(relativePos2 - transform.position);

            // Slerp turns a fraction of the remaining angle each frame, e.g. about 1/60 at 60 fps
            // with rotateSpeed 1, so turning eases out.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
            Vector3 direction = transform.TransformDirection(Vector3.forward);
            transform.position += direction * moveSpeed * Time.deltaTime;
            // if reached waypoint's magnitude then move on the next waypoint
            if (relativePos1.magnitude < magnitudeMax)
            {
                currentWaypoint++;
                // Wrap to zero so the path loops forever.
                if (currentWaypoint >= WaypointCam.waypoints.Length)
                {
                    currentWaypoint = 0;
                }
            }
        }
    }
}
