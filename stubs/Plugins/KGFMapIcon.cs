// Stand-in for the KGF minimap icon: keeps whether the icon is shown on the map.
using UnityEngine;

public class KGFMapIcon : MonoBehaviour
{
	public bool visible = true;

	public void SetVisibility(bool value)
	{
		visible = value;
	}
}
