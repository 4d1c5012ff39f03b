/*
 * Drives a traffic car straight ahead. FixedUpdate casts three rays from the car's position, and
 * Update acts on the flags they set. A hit ahead within frontDistance switches forward movement
 * from movingSpeed to movingXSpeed. A hit on either side within its distance stops the rightward
 * drift, which otherwise pushes the car right at moveLeftRightSpeed until its x passes 80.
 */
using UnityEngine;


public class Car4MoverScript : MonoBehaviour
{
    public float rightSideDistance, leftSideDistance, frontDistance, movingSpeed, movingXSpeed, moveLeftRightSpeed;
    private bool shouldMove = true;
    private bool move = true;
    private Vector3 right;

    private void Start()
    {
        right.x = 80f;
        shouldMove = true;
        move = true;
    }
    /// <summary>
    /// shouldMove is set again each physics step and cleared by a side hit, so the car steers
    /// right again once nothing is beside it.
    /// </summary>
    private void FixedUpdate()
    {
        shouldMove = true;
        Vector3 rightdirection = transform.TransformDirection(Vector3.right);
        if (Physics.Raycast(transform.position, rightdirection, rightSideDistance))
        {
            shouldMove = false;
        }

        Vector3 leftdirection = transform.TransformDirection(Vector3.left);
        if (Physics.Raycast(transform.position, leftdirection, leftSideDistance))
        {
            shouldMove = false;
        }

        Vector3 forwarddirection = transform.TransformDirection(Vector3.forward);
        // Unlike shouldMove, move is set both ways on every step, so the car goes back to
        // movingSpeed as soon as the path ahead clears.
        if (Physics.Raycast(transform.position, forwarddirection, frontDistance))
        {
            move = false;
        }
        else { move = true;  }
      
    }

    private void Update()
    {
        if (move)
        {
            transform.Translate(Vector3.forward * Time.deltaTime* movingSpeed);
        }
        else
        {
            transform.Translate(Vector3.forward * Time.deltaTime* movingXSpeed);
        }

        if (shouldMove)
        {
            // Rightward drift stops once x is past 80, and nothing here steers the car back left.
            if (transform.position.x <= 80f)
            {
                MoveRight();
            }  
        }
        else
        {
            if (!shouldMove)
            {
                // With something beside it, the car gets a second forward move at movingSpeed on
                // top of the one above, so it moves ahead of side traffic faster that frame.
                transform.Translate(Vector3.forward * Time.deltaTime* movingSpeed);
            }           
        }     
    }
    
    private void MoveRight()
    {
        transform.Translate(Vector3.right * Time.deltaTime * moveLeftRightSpeed);
    }
}
