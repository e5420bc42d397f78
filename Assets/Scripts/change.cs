using UnityEngine;

public class change : MonoBehaviour
{

    public GameObject cam;
    public GameObject cam1;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Entering a "change" trigger moves cam1 to a fixed local offset; it is not restored on exit.
    /// </summary>
    void OnTriggerEnter(Collider Col)
    {

        if (Col.tag == "change")
        {
            cam1.transform.localPosition = new Vector3(0, 2.25f, -5.25f);
        }

    }
}
