using UnityEngine;

public class GameLogic : MonoBehaviour {
	// Raised by the game when a round ends on a best score.
	public static bool BestScore;
}
