using UnityEngine;

/// <summary>
/// The game's phrases in the player's language, as MyLoadXML read them.
/// </summary>
public class Say {

	public static string ShowSay(int n){
		MyLoadXML xml = (MyLoadXML)Object.FindObjectOfType(typeof(MyLoadXML));
		return xml.nodeList[n].InnerText;
	}
}
