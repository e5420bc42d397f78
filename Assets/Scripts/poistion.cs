/*
 * Copies the x component of the player's rotation quaternion into xeuler every frame.
 */
using UnityEngine;

public class poistion : MonoBehaviour
{
    public GameObject player;
    float posx;
    float posy;
    float posz;
    float xeuler;
    float yeuler;
  

    void Start()
    {

    }

    void Update()
    {
        xeuler = player.transform.rotation.x;
    }
}
