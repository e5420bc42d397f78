using UnityEngine;

/// <summary>
/// Pulses a level marker around the scale it was placed with. GameController turns it off on
/// level 4.
/// </summary>
public class scale : MonoBehaviour
{
    Vector3 placed;

    void Start()
    {
        placed = transform.localScale;
    }

    void Update()
    {
        // Grows and shrinks by up to a tenth of the placed scale.
        transform.localScale = placed * (1f + 0.1f * Mathf.Sin(Time.time));
    }
}
