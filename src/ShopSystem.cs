/*
 * Sells seven items for the saved "point" balance, keeping each item's stock and a per-item price
 * multiplier in PlayerPrefs. Start seeds any zero multiplier with 1 and shows each price as base
 * cost times multiplier. BuyItem checks the item's stock cap and the balance, adds stock, charges
 * the price, then raises the multiplier so the next purchase costs more and refreshes that price
 * label. After any call it toggles every LoadPrafs object and redraws the balance. sharsX, costs
 * and cost are matched by index, so their order must agree.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopSystem : MonoBehaviour {
	public AudioSourceController AudioUI;
	public GameObject haveMonets;
	/// <summary>
	/// PlayerPrefs keys of each item's price multiplier, index i matching costs[i] and cost[i].
	/// </summary>
	private string[] sharsX = new string[]{"bombX","colorX","freezX","whiteX","blackX","bomb2X","r_bombX"};
	/// <summary>
	/// Base prices; with bombX at 3 the bomb costs 1000*3 = 3000.
	/// </summary>
	private int[] costs = new int[]{1000,1500,4500,10000,30000,6000,100};
	/// <summary>
	/// Price labels in item order; Start loops over this array's length, so it must not be longer
	/// than sharsX.
	/// </summary>
	public GameObject[] cost;
	void Start () {
		
		haveMonets.GetComponent<Text>().text = Cipher.Cip(PlayerPrefs.GetInt("point")).ToString();
		
		for(int i=0;i<cost.Length;i++){
			// A missing key reads as 0, which would make the price 0; seeding 1 makes the first
			// purchase cost the base price.
			if(PlayerPrefs.GetInt(sharsX[i])==0){
				PlayerPrefs.SetInt(sharsX[i],1);
			}


			cost[i].GetComponent<Text>().text = Cipher.Cip(costs[i]*PlayerPrefs.GetInt(sharsX[i])).ToString();	
		}
	}

	/// <summary>
	/// An item string matching no case buys nothing, but the LoadPrafs toggle and balance redraw
	/// below still run.
	/// </summary>
	public void BuyItem(string item){
		AudioUI.PlayAudio(0);
		switch(item){
		case "bomb": 
			// The cap is checked before adding 5, so stock can pass 50, e.g. 49 becomes 54.
			if(PlayerPrefs.GetInt("bomb")<50){

				// Too few points leaves the switch with no message.
				if(PlayerPrefs.GetInt("point")<(costs[0]*PlayerPrefs.GetInt("bombX"))){
					break;
				}
				
				int temp = PlayerPrefs.GetInt("bomb");
				temp+=5;
				PlayerPrefs.SetInt("bomb",temp);
				
				// The charge uses the multiplier before the next line raises it: with bombX at 2
				// this charges 2000, then bombX becomes 3 and the label shows 3000.
				PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point")-(costs[0]*PlayerPrefs.GetInt("bombX")));
				PlayerPrefs.SetInt("bombX",PlayerPrefs.GetInt("bombX")+1);
				cost[0].GetComponent<Text>().text = Cipher.Cip(costs[0]*PlayerPrefs.GetInt("bombX")).ToString();	

				AudioUI.PlayAudio(4);

			}
			else{
				// Reached only when the stock is at or above the cap, not when points are short.
				myUtils.Message(Say.ShowSay(14),Say.ShowSay(43),"def");
			}
			break;
		// Same steps as bomb, with index 1 and the color keys; the cases below repeat this
		// pattern.
		case "color": 
			if(PlayerPrefs.GetInt("color")<50){
				
				if(PlayerPrefs.GetInt("point")<(costs[1]*PlayerPrefs.GetInt("colorX"))){
					break;
				}
				
				int temp = PlayerPrefs.GetInt("color");
				temp+=5;
				PlayerPrefs.SetInt("color",temp);
				PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point")-(costs[1]*PlayerPrefs.GetInt("colorX")));
				PlayerPrefs.SetInt("colorX",PlayerPrefs.GetInt("colorX")+1);
				cost[1].GetComponent<Text>().text = Cipher.Cip(costs[1]*PlayerPrefs.GetInt("colorX")).ToString();	
				AudioUI.PlayAudio(4);
				
			}
			else{
				myUtils.Message(Say.ShowSay(14),Say.ShowSay(43),"def");
			}
			break;
		case "freez": 
			if(PlayerPrefs.GetInt("freez")<50){
				
				if(PlayerPrefs.GetInt("point")<(costs[2]*PlayerPrefs.GetInt("freezX"))){
					break;
				}
				
				int temp = PlayerPrefs.GetInt("freez");
				temp+=5;
				PlayerPrefs.SetInt("freez",temp);
				PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point")-(costs[2]*PlayerPrefs.GetInt("freezX")));
				PlayerPrefs.SetInt("freezX",PlayerPrefs.GetInt("freezX")+1);
				
				cost[2].GetComponent<Text>().text = Cipher.Cip(costs[2]*PlayerPrefs.GetInt("freezX")).ToString();	
				AudioUI.PlayAudio(4);
				
			}
			else{
				myUtils.Message(Say.ShowSay(14),Say.ShowSay(43),"def");
			}
			break;
		case "white": 
			if(PlayerPrefs.GetInt("white")<50){
				
				if(PlayerPrefs.GetInt("point")<(costs[3]*PlayerPrefs.GetInt("whiteX"))){
					break;
				}
				
				int temp = PlayerPrefs.GetInt("white");
				temp+=5;
				PlayerPrefs.SetInt("white",temp);
				PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point")-(costs[3]*PlayerPrefs.GetInt("whiteX")));
				PlayerPrefs.SetInt("whiteX",PlayerPrefs.GetInt("whiteX")+1);
				
				cost[3].GetComponent<Text>().text = Cipher.Cip(costs[3]*PlayerPrefs.GetInt("whiteX")).ToString();	
								AudioUI.PlayAudio(4);

			}
			else{
				myUtils.Message(Say.ShowSay(14),Say.ShowSay(43),"def");
			}
			break;
		case "black": 
			if(PlayerPrefs.GetInt("black")<50){
				
				if(PlayerPrefs.GetInt("point")<(costs[4]*PlayerPrefs.GetInt("blackX"))){
					break;
				}
				
				int temp = PlayerPrefs.GetInt("black");
				temp+=5;
				PlayerPrefs.SetInt("black",temp);
				PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point")-(costs[4]*PlayerPrefs.GetInt("blackX")));
				PlayerPrefs.SetInt("blackX",PlayerPrefs.GetInt("blackX")+1);
				
				cost[4].GetComponent<Text>().text = Cipher.Cip(costs[4]*PlayerPrefs.GetInt("blackX")).ToString();	
								AudioUI.PlayAudio(4);

			}
			else{
				myUtils.Message(Say.ShowSay(14),Say.ShowSay(43),"def");
			}
			break;
		case "bomb2": 
			if(PlayerPrefs.GetInt("bomb2")<50){
				
				if(PlayerPrefs.GetInt("point")<(costs[5]*PlayerPrefs.GetInt("bomb2X"))){
					break;
				}
				
				int temp = PlayerPrefs.GetInt("bomb2");
				temp+=5;
				PlayerPrefs.SetInt("bomb2",temp);
				
				PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point")-(costs[5]*PlayerPrefs.GetInt("bomb2X")));
				PlayerPrefs.SetInt("bomb2X",PlayerPrefs.GetInt("bomb2X")+1);
				
				cost[5].GetComponent<Text>().text = Cipher.Cip(costs[5]*PlayerPrefs.GetInt("bomb2X")).ToString();	
								AudioUI.PlayAudio(4);

			}
			else{
				myUtils.Message(Say.ShowSay(14),Say.ShowSay(43),"def");
			}
			break;
		case "bomb_radius": 
			// Each purchase adds 0.01, kept to hundredths, so a hundred buys reach the cap of 1
			// exactly.
			if(PlayerPrefs.GetFloat("r_bomb")<1){
				
				// r_bombX is seeded to 1 in Start, so the radius prices run 100, 200, 300 and on.
				if(PlayerPrefs.GetInt("point")<(costs[6]*PlayerPrefs.GetInt("r_bombX"))){
					break;
				}
				Debug.Log("r_bomb"+PlayerPrefs.GetFloat("r_bomb"));
				float temp =PlayerPrefs.GetFloat("r_bomb");
				temp=(float)System.Math.Round(temp+0.01f,2);
				PlayerPrefs.SetFloat("r_bomb",temp);
				PlayerPrefs.SetInt("point",PlayerPrefs.GetInt("point")-(costs[6]*PlayerPrefs.GetInt("r_bombX")));
				PlayerPrefs.SetInt("r_bombX",PlayerPrefs.GetInt("r_bombX")+1);
				
				cost[6].GetComponent<Text>().text = Cipher.Cip(costs[6]*PlayerPrefs.GetInt("r_bombX")).ToString();	
								AudioUI.PlayAudio(4);

			}
			else{
				myUtils.Message(Say.ShowSay(14),Say.ShowSay(43),"def");
			}
			break;
		}
		// Deactivating then reactivating each LoadPrafs object makes Unity run its OnDisable and
		// OnEnable, whether or not anything was bought.
		foreach(LoadPrafs lp in FindObjectsOfType(typeof(LoadPrafs))){
			lp.gameObject.SetActive(false);
			lp.gameObject.SetActive(true);
		}
		
		haveMonets.GetComponent<Text>().text = Cipher.Cip(PlayerPrefs.GetInt("point")).ToString();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
