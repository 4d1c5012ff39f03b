/*
 * Moves the object forward each frame until a forward raycast in FixedUpdate hits something within
 * frontDistance; the move flag carries that result from the physics step to Update.
 */
using UnityEngine;

public class CarMoverScript : MonoBehaviour
{ 
    public float frontDistance;
    public float movingSpeed;
    Vector3 right;

    private bool move = true;

    void Start()
    {
        right.x = 80f;
        move = true;
    }

    private void FixedUpdate()
    {
        //Raycast to check if front side has a car, to avoid collision
        Vector3 forwardCheck = transform.TransformDirection(Vector3.forward);
        if (Physics.Raycast(transform.position, forwardCheck, frontDistance))
        {
            move = false;
        }
        else
        {
            move = true;
        }
    }

    void Update()
    {
        if (move)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * movingSpeed);
        }
        else
        {
            // A blocked car does not move at all; it only stores speed 30, which is used once the
            // ray clears.
            movingSpeed = 30;
        }
    }
}
