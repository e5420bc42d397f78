/*
 * Switches between two control layouts. street turns on steering-wheel steering and leftr turns it
 * off; each toggles controls[0] and controls[1], shows or hides buttons by scale, and stores mode
 * 2 or 1 in GameManager.Instance.i.
 */
using UnityEngine;

public class controlsawitch : MonoBehaviour
{
    public GameObject[] controls;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void street()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        controls[0].SetActive(false);
        controls[1].SetActive(true);
        // A scale of zero hides these objects while leaving them active.
        controls[2].transform.localScale = Vector3.zero;
        controls[3].transform.localScale = Vector3.zero;
        controls[4].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        GameManager.Instance.i = 2;
    }
    public void leftr()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        controls[1].SetActive(false);
        controls[0].SetActive(true);
        controls[2].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        controls[3].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        controls[4].transform.localScale = Vector3.zero;
        GameManager.Instance.i = 1;
    }
}
