using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A count label: shows the stored count under key each time it is enabled.
/// </summary>
public class LoadPrafs : MonoBehaviour {
	public string key;

	void OnEnable () {
		GetComponent<Text>().text = Cipher.Cip(PlayerPrefs.GetInt(key)).ToString();
	}
}
