/*
 * Writes a score line into the object named failScore, choosing one of two Say prefixes by whether
 * GameLogic.BestScore is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowFail : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void Show () {
       	if(GameLogic.BestScore){            
			GameObject.Find("failScore").GetComponent<Text>().text = Say.ShowSay(0)+ Cipher.Cip(PlayerPrefs.GetInt("Scores")).ToString();
		}
		else{
			GameObject.Find("failScore").GetComponent<Text>().text = Say.ShowSay(3)+ Cipher.Cip(PlayerPrefs.GetInt("Scores")).ToString();
		}
	}
	void Update () { 

		
	}
}
