using UnityEngine;
using System.Collections.Generic;

public class AudioSourceController : MonoBehaviour {
	public List<AudioClip> clips;

	/// <summary>
	/// Plays clip n through the AudioSource on this object.
	/// </summary>
	public void PlayAudio(int n){
		GetComponent<AudioSource>().PlayOneShot(clips[n]);
	}
}
