using UnityEngine;

/// <summary>
/// Traffic car that slows when blocked ahead and drifts left while its x position is 65 or more,
/// unless a car is beside it.
/// </summary>
public class Car5MoverScript : MonoBehaviour
{
    public float rightSideDistance;
    public float leftSideDistance;
    public float frontDistance;
    public float movingSpeed;
    public float movingXSpeed;

    public float moveLeftRightSpeed; //car lane change speed

    Vector3 right;
    private bool shouldMove = true;
    private bool move = true;

    void Start ()
    {
        right.x = 80f;

        shouldMove = true;
        move = true;
    }

    private void FixedUpdate()
    {
        shouldMove = true;
        //Raycast to check if right side car has, to avoid collision
        Vector3 rightCheck = transform.TransformDirection(Vector3.right);
        // A side ray hit clears shouldMove for this physics step only.
        if (Physics.Raycast(transform.position, rightCheck, rightSideDistance))
        {
            shouldMove = false;
        }

        //Raycast to check if left side car has, to avoid collision
        Vector3 leftCheck = transform.TransformDirection(Vector3.left);
        if (Physics.Raycast(transform.position, leftCheck, leftSideDistance))
        {
            shouldMove = false;
        }

        //Raycast to check if front side has a car, to avoid collision
        Vector3 forwardCheck = transform.TransformDirection(Vector3.forward);
        // Unlike the side checks, the front check is re-evaluated every physics step, so the car
        // speeds back up once the way is clear.
        if (Physics.Raycast(transform.position, forwardCheck, frontDistance))
        {
            move = false;
        }
        else
        {
            move = true;
        }
    }

    void Update ()
    {
        if(move)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * movingSpeed);
        }
        else
        {
            // movingXSpeed is the slowed speed used while something is within frontDistance ahead.
            transform.Translate(Vector3.forward * Time.deltaTime * movingXSpeed); //car reduce speed to avoid collision
        }

        if(shouldMove)
        {
            // Lane change only runs from x 65 upward, so the car stops drifting once it passes
            // below that line.
            if(transform.position.x >= 65)
            {
                MoveLeft(); //calling car lane change function        
            }
        }

        if(!shouldMove)
        {
            // This adds a second forward step on top of the one above, so a blocked-sideways car
            // moves at movingSpeed plus its current speed.
            transform.Translate(Vector3.forward * Time.deltaTime * movingSpeed); //keep moving straight when a car is beside it
        }
    }

    private void MoveLeft() //car lane change function (right to left)
    {
        transform.Translate(Vector3.left * Time.deltaTime * moveLeftRightSpeed);
    }
}
