/*
 * Aims a weapon at the mouse and fires on left click. Each frame, Update turns the cursor into a
 * world point and points the weapon at it unless lockControls is set. When locked, it eases the
 * weapon back to its identity local rotation instead. The main camera's field of view eases toward
 * 55 while the right button is held and toward 90 otherwise.
 */
using UnityEngine;

public class ShootFromMouse1 : MonoBehaviour {
	
	private Vector3 camOriginalRotation;
	
	public GameObject projectile;
	public GameObject weapon;
	public Transform spawnProjectilePosition;
	public float projectileVelocity;
	public float projectileLife;
	public Texture2D alternativeCursor;
	public GameObject weaponLight;
	public GameObject smokeParticles;
	public AudioClip shotSound;
	public bool lockControls;
	private Vector3 mousePosition = Vector3.zero;
	private GameController gc;
	
	void Start () {
		camOriginalRotation = Camera.main.transform.rotation.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		mousePosition = UpdateMouse();
		
		if(!lockControls){
			WeaponControl();
		}
		
		if(lockControls){
			// A Slerp factor of deltaTime makes the weapon return gradually instead of snapping.
			weapon.transform.localRotation = Quaternion.Slerp(weapon.transform.localRotation,Quaternion.identity,Time.deltaTime);
		}
		
		ZoomToggle(mousePosition);
		
	}
	
	private void WeaponControl(){

		weapon.transform.LookAt(mousePosition);
		
		if(Input.GetKeyDown(KeyCode.Mouse0)){		
			SpawnProjectile();
		}
		
		else if(Input.GetKeyDown(KeyCode.Mouse0)){		
			SpawnProjectile();
		}		

	}
	
	void SpawnProjectile () {
		
		GameObject newProjectile = GameObject.Instantiate(projectile,spawnProjectilePosition.position,weapon.transform.localRotation);
		newProjectile.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * projectileVelocity);
		

		Instantiate(smokeParticles,spawnProjectilePosition.position,weapon.transform.localRotation);
		// PlayOneShot uses this object's own AudioSource, so this object needs one.
		GetComponent<AudioSource>().PlayOneShot(shotSound);
		Destroy(newProjectile,projectileLife);
	}
	
	private Vector3 UpdateMouse(){
		
		Vector3 mPosition = Input.mousePosition;
		// ScreenToWorldPoint reads z as the distance from the camera. The camera's world height
		// plus one is used as that depth, so the aim point lies that far along the view.
		mPosition.z = Camera.main.transform.position.y + 1f;
		mPosition = Camera.main.ScreenToWorldPoint(mPosition);
		return mPosition;
	}
	
	private void ZoomToggle(Vector3 mPosition){
		
		if(Input.GetKey(KeyCode.Mouse1)){
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,55f,Time.deltaTime * 2f);
		}else{
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,90f,Time.deltaTime * 2f);
		}
	}
}
