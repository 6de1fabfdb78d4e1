/*
 * Parses the assigned text asset as XML on start and keeps the child nodes of the first Language
 * element with id Eng.
 */
using UnityEngine;
using System.Xml;

public class MyLoadXML : MonoBehaviour {
	public TextAsset Files;
	public System.Xml.XmlNodeList nodeList;
	public XmlDocument xmldoc = new XmlDocument();

	void Start () {
		
		xmldoc.XmlResolver = null;
		xmldoc.LoadXml(Files.text);
		var root = xmldoc.DocumentElement;
		string xPath = "descendant::Language[@id='Eng']";
		nodeList = root.SelectNodes(xPath);
		nodeList = nodeList[0].ChildNodes;
	}
}
