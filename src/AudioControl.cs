/*
 * Keeps one shared AudioControl that plays and stops sound sources looked up by object name; Start
 * opens the menu track, and _enable gates only OpenSound.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour {
	public static AudioControl Instance;
	public bool _enable=true;
	public AudioSource[] _sounds;
	void Awake(){
		Instance=this;
	}
	void Start(){
		OpenSound("menu");
	}
	AudioSource find(string name){
		return System.Array.Find(_sounds,s=>s.gameObject.name==name);
	}
	public void OpenSound(string name){
		if(_enable){
			find(name).Play();
		}
	}
	public void StopSound(string name){
		find(name).Stop();
	}
	public void StopAllSound(){
		foreach(AudioSource s in _sounds){
			s.Stop();
		}
	}
}
