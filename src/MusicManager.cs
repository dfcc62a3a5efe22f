/*
 * Plays a song list from one persistent object: Awake keeps the first instance across scene loads
 * and destroys later copies. Update starts the current clip whenever nothing is playing, so the
 * current song repeats until changeMusic moves to the next index, wrapping to zero.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class MusicManager : MonoBehaviour {
	public AudioClip[] songs;
	public int currentSong;
	
	static MusicManager instance = null;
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
		
		if(!GetComponent<AudioSource>().isPlaying){			
		currentSong=currentSong % songs.Length;
		GetComponent<AudioSource>().clip = songs[currentSong];
		GetComponent<AudioSource>().Play();		
		}
		
	}
	
	void OnDestroy(){
		if(instance==this){
			instance = null;
		}
	}
	
	public void pauseMusic()
	{
		gameObject.GetComponent<AudioSource>().Pause();
		// Disabling stops Update, which would otherwise restart a paused clip from the beginning.
		enabled = false;
	}

	public void resumeMusic()
	{
	enabled = true;
	gameObject.GetComponent<AudioSource>().UnPause();
	}
	
	public void changeMusic()
	{
		GetComponent<AudioSource>().Stop();
		if(currentSong <songs.Length-1)
		{
			currentSong ++;
		}
		else
			currentSong =0;
		GetComponent<AudioSource>().clip = songs[currentSong];
		GetComponent<AudioSource>().Play();
	}
}
