/*
 * Snaps the object's yaw to 0 or 90 degrees while it stays in contact with objects tagged "move"
 * or "win". Each tag uses its own thresholds.
 */
using UnityEngine;

public class collisionmove : MonoBehaviour
{

    public float speed;
    // Use this for initialization

  
    void Start()
    {
        // Overwrites any Inspector value with 100.
        speed = 100f;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionStay(Collision col)
    {
        if (col.gameObject.tag == "move")
        {
            // Against "move", a yaw above 90 snaps to 90 and a yaw below 90 snaps to 0.
            if (transform.eulerAngles.y > 90)
            {
               
                transform.localRotation = Quaternion.Euler(0, 90, 0);
                

            }
            if (transform.eulerAngles.y < 90)
            {
                
                transform.localRotation = Quaternion.identity;

            }
        }
        if (col.gameObject.tag == "win")
        {
            // Against "win", a yaw below 90 goes to 90 and one above 120 goes to 0. A yaw between
            // 90 and 120 is left as is.
            if (transform.eulerAngles.y < 90)
            {
                
                transform.localRotation = Quaternion.Euler(0, 90, 0);
               

            }
            else if (transform.eulerAngles.y>120)
            {
                
                transform.localRotation = Quaternion.identity;

            }
        }

    }
}
