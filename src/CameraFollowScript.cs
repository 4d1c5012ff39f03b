/*
 * Each frame, moves this object to the player's position with x set to i, y plus j, z minus k.
 */
using UnityEngine;

public class CameraFollowScript : MonoBehaviour {
    public Transform player;
    public float i;
    public float j;
    public float k;

    private int x, y, z;

    void Update()
    {
        Vector3 v = player.transform.position;
        v.x = i;
        v.y += j;
        v.z -= k;
        transform.position = v;
    }
}
