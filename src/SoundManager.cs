/*
 * Keeps a single persistent sound player across scene loads: later copies destroy themselves in
 * Awake, and playSound assigns the one configured clip and restarts it from the beginning on each
 * call.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour {
	public AudioClip soundToPlay;
	static SoundManager instance = null;
	void Awake(){
		if(instance){
			DestroyImmediate(gameObject);
		}
		else{
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
	}
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	void OnDestroy(){
		if(instance==this){
			instance = null;
		}
	}
	
	public void playSound()
	{
		GetComponent<AudioSource>().clip = soundToPlay;
		GetComponent<AudioSource>().Play();
	}
}
