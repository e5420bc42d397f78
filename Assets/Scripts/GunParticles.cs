using UnityEngine;

public class GunParticles : MonoBehaviour {

	ParticleSystem _system;

	void Awake(){
		//get the system
		_system = gameObject.GetComponent<ParticleSystem>();
	}

	/// <summary>
	/// Calls with the current state change nothing. A paused system is neither stopped nor playing,
	/// so it is left alone.
	/// </summary>
	public void ChangeState(bool aNewState){
		//start or stop as appropriate
		if(aNewState && _system.isStopped){
			_system.Play();
		}else if(!aNewState && _system.isPlaying){
			_system.Stop();
		}
	}
}
