// Stand-in for the KGF minimap system: keeps the object the map follows.
using UnityEngine;

public class KGFMapSystem : MonoBehaviour
{
	public GameObject target;

	public void SetTarget(GameObject newTarget)
	{
		target = newTarget;
	}
}
