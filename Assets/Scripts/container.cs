using UnityEngine;

public class container : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Pings local y back and forth toward 3.7 at constant speed, forever.
        iTween.MoveTo(gameObject, iTween.Hash(
"y", 3.7f,
"loopType", iTween.LoopType.pingPong,
"islocal", true,
"speed", 0.25f,
"easeType", iTween.EaseType.linear
));
    }

    // Update is called once per frame
    void Update()
    {
        // Sway of about ±1 degree on x and z, since Sin returns -1..1 degrees; period is 2π/7,
        // about 0.9 s.
        transform.localEulerAngles = new Vector3(Mathf.Sin(Time.time * 7), 0, Mathf.Sin(Time.time * 7));
    }
}
