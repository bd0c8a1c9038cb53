/*
 * Plays a one-shot effect on start. It adds an AudioSource for each listed sound name and loads
 * each clip from the SFX resources folder. It then starts particle and sound coroutines, for
 * either one random entry or all of them, with delays taken from parallel arrays by index.
 */
using UnityEngine;
using System.Collections;

public class sdFX : MonoBehaviour {

	public ParticleSystem[] fxParticle;
	public float[] particleDelay;
	private AudioSource[] noise;
	public string[] sounds;
	public float[] soundDelay;
	public bool randomParticle;
	public bool randomSound;

	// Use this for initialization
	void Start () {
		//put the audio components in
		for (int s=0;s<sounds.Length;s++){
			// One source per sound name; the loop below pairs every AudioSource on the object with
			// a sound name by index.
			this.gameObject.AddComponent<AudioSource>();
		}
		
		//get AudioSources
		noise = GetComponents<AudioSource>();
		
		//set the audio stuff up
		for (int o=0;o<noise.Length;o++){
			noise[o].minDistance = 5;
			noise[o].clip = Resources.Load("SFX/"+sounds[o],typeof(AudioClip)) as AudioClip;
		}

		FireInTheHole();
		
	}
	
	//time for effecting
	void FireInTheHole(){
		
		Debug.Log (this.name+": FIRE IN THE HOLE!");
		
		//make da effect with particles!
		if (fxParticle.Length > 0){
			if (randomParticle){
				int curr = Random.Range(0, fxParticle.Length);
				Debug.Log( this.name + ": Instantiating particle "+curr );
				StartCoroutine(PlayParticle(fxParticle[curr], particleDelay.Length>=(curr+1)? particleDelay[curr]:0));
			} else {
				for(int i=0;i<fxParticle.Length;i++){
					// A delay array shorter than the particle array means a delay of 0, so with
					// three particles and two delays the third fires at once.
					if (particleDelay.Length>=(i+1)){
						StartCoroutine(PlayParticle (fxParticle[i], particleDelay[i]));
					}else{
						StartCoroutine(PlayParticle (fxParticle[i], 0));
					}
				}
			}
		}
		
		//make some noise! 
		if (noise.Length > 0){
			if (randomSound){
				int curr = Random.Range (0, sounds.Length);
				StartCoroutine(PlaySound(noise[curr], soundDelay.Length>=(curr+1)? soundDelay[curr]:0));
			} else {
				for(int i=0;i<noise.Length;i++){
					if (soundDelay.Length>=(i+1)){
						StartCoroutine(PlaySound (noise[i], soundDelay[i]));
					}else{
						StartCoroutine(PlaySound (noise[i], 0));
					}
				}
			}
		}
	}
	
	IEnumerator PlayParticle (ParticleSystem thisOne, float delay){
		yield return new WaitForSeconds(delay);
		// Spawned at this object's position with the prefab's own rotation, and parented here so
		// it follows the object.
		ParticleSystem bang = Instantiate( thisOne, this.transform.position, thisOne.transform.rotation ) as ParticleSystem;
		bang.transform.parent = this.transform;
	}
	
	IEnumerator PlaySound (AudioSource thisSound, float delay){
		yield return new WaitForSeconds(delay);
		// Volume is read at play time, so a changed effect-volume option also applies to delayed
		// sounds; a missing key gives 0.
		thisSound.volume = PlayerPrefs.GetFloat("OptionEffectVolume");
		thisSound.Play();
	}
	
}
