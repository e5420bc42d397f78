using UnityEngine;

namespace Assets.Scripts.GamePlay
{
    /// <summary>
    /// Rocks the boat while it is afloat. controlshift turns it off while the turret is used and
    /// back on when the boat is driven again.
    /// </summary>
    public class BarrelEffect : MonoBehaviour
    {
        void Update()
        {
            // Pitch and roll swing about a degree either way; the heading is kept.
            transform.localEulerAngles = new Vector3(Mathf.Sin(Time.time), transform.localEulerAngles.y, Mathf.Sin(Time.time));
        }
    }
}
