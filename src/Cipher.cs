/// <summary>
/// The figure that a label shows for a number.
/// </summary>
public class Cipher {

	public static int Cip(int n){
		return n;
	}
}
