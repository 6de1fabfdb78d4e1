using UnityEngine;
using UnityEngine.UI;

public class myUtils {

	/// <summary>
	/// Shows a message on the scene's message panel; type is the kind of message, "def" the default.
	/// </summary>
	public static void Message(string title, string text, string type){
		GameObject.Find("messageTitle").GetComponent<Text>().text = title;
		GameObject.Find("messageText").GetComponent<Text>().text = text;
	}
}
