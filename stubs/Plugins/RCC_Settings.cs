// Stand-in for Realistic Car Controller's settings asset: a shared instance with the steering-wheel switch.
public class RCC_Settings
{
	static RCC_Settings _instance;

	public static RCC_Settings instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new RCC_Settings();
			}
			return _instance;
		}
	}

	public bool useSteeringWheelForSteering;
}
