/*
 * Drives a weapon through public calls rather than by reading input itself. up, down, left and
 * right start iTween rotations on the weapon, stop pauses them, and shoot fires a projectile with
 * light, particles and sound. The zoom calls set flags that Update uses to ease the main camera's
 * field of view. Shot counting and its flags live on the GameManager singleton, which other
 * scripts also read and write.
 */
using UnityEngine;

public class ShootFromMouse : MonoBehaviour {
	
	private Vector3 camOriginalRotation;
	
	public GameObject projectile;
	public GameObject weapon;
	public Transform spawnProjectilePosition;
	public float projectileVelocity;
	public float projectileLife;
	public Texture2D alternativeCursor;
	public GameObject weaponLight;
	public GameObject smokeParticles;
	public GameObject fireparticeld;
	public AudioClip shotSound;
	public bool lockControls;
	private bool up1;
	private bool down1;
	private bool left1;
	private bool right1;
	/// <summary>
	/// After either zoom call at most one of camin and camout is true; with both false, the Start
	/// state, Update leaves the field of view alone.
	/// </summary>
	private bool camin;
	private bool camout;
	public GameObject toop;
	public GameObject cam;
	private bool ok;
	private Vector3 camposition = Vector3.zero;
	void Start () {
		up1=false;
		down1=false;
		left1=false;
		right1=false;
		camin=false;
		camout=false;
	}
	
	// Update is called once per frame
	void Update () {
		// The Lerp factor of deltaTime times 2 moves a fraction of the remaining gap each frame.
		// At 60 fps, going from 60 toward 40 it moves about 0.67, so it approaches 40 without
		// landing on it exactly.
		if(camin==true){
			Camera.main.fieldOfView=Mathf.Lerp(Camera.main.fieldOfView,40,Time.deltaTime*2);
		}else if(camout==true){
			Camera.main.fieldOfView=Mathf.Lerp(Camera.main.fieldOfView,60,Time.deltaTime*2);
		}
		
	}
	
	void SpawnProjectile () {

		GameObject newProjectile = GameObject.Instantiate(projectile,spawnProjectilePosition.position,weapon.transform.localRotation);
		// The projectile takes the weapon's local rotation, and AddRelativeForce pushes along that
		// rotation's forward axis with projectileVelocity as the force.
		newProjectile.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * projectileVelocity);
		
		weaponLight.GetComponent<Animation>().Play();
		
		Instantiate(smokeParticles,spawnProjectilePosition.position,weapon.transform.localRotation);
		Instantiate(fireparticeld,spawnProjectilePosition.position,weapon.transform.localRotation);

		weapon.GetComponent<AudioSource>().Play();
		Destroy(newProjectile,projectileLife);
		// ok is set when a shot fires while the shared count is exactly one; shootcount reads it
		// before changing the count in that case.
		if (GameManager.Instance.shoot == 1) {
			this.ok = true;
		}
	}

	public void up()
	{
			iTween.Resume(weapon);
		GameManager.Instance.up=true;
		// Resume lets a paused tween continue before the new RotateTo targets a local x of -17
		// degrees at speed 10.
		iTween.RotateTo (weapon, iTween.Hash ("x", -17f, "islocal", true, "speed", 10f, "easeType", iTween.EaseType.linear));
	}
	public void stop()
	{
		iTween.Pause(weapon);
	}
	public void down()
	{
		GameManager.Instance.up = false;
			iTween.Resume(weapon);
			
			iTween.RotateTo (weapon, iTween.Hash ("x", 0f, "islocal", true, "speed", 10f, "easeType", iTween.EaseType.linear));
	}
	public void right()
	{
		GameManager.Instance.up = false;
			iTween.Resume(weapon);
			
			// A target y of 1080, three full turns, driven by speed rather than time keeps the
			// weapon turning a long while unless stop pauses it.
			iTween.RotateTo (weapon, iTween.Hash ("y", 1080f, "islocal", true, "speed", 20f, "easeType", iTween.EaseType.linear));
	}
	public void left()
	{
		GameManager.Instance.up = false;
			iTween.Resume(weapon);
			
			iTween.RotateTo (weapon, iTween.Hash ("y", -1080f, "islocal", true, "speed", 20f, "easeType", iTween.EaseType.linear));
	}
	public void shoot()
	{	
		GameManager.Instance.shootcheck = true;
		SpawnProjectile ();
		Debug.Log ("bdfbdj");

		GameManager.Instance.shoot = GameManager.Instance.shoot - 1;
	}
	/// <summary>
	/// This lowers the count by two and logs the value between the decrements. For example, a count
	/// of 5 logs 4 and leaves 3. When the count is exactly one, it does this only once a shot has
	/// set ok.
	/// </summary>
	public void shootcount()
	{
		if (GameManager.Instance.shoot == 1) {
			if(this.ok==true){
			GameManager.Instance.shoot--;
			int shotsLeft=GameManager.Instance.shoot;
			GameManager.Instance.shoot--;
			Debug.Log(shotsLeft);
				GameManager.Instance.shootcheck = false;
			}
		} else {
			GameManager.Instance.shoot--;
			int shotsLeft=GameManager.Instance.shoot;
			GameManager.Instance.shoot--;
			Debug.Log(shotsLeft);
			GameManager.Instance.shootcheck = false;
		}
	}
	public void camerzoomin()
	{
		camin=true;
		camout=false;
	}
	public void camerzoomout()
	{
		camin=false;
		camout=true;
	}
}
