
/// <summary>
/// A success flag fixed at construction and read through IsSucceeded.
/// </summary>
public class WP8_Result {

	private bool _IsSucceeded;

	public WP8_Result(bool success) {
		_IsSucceeded = success;
	}

	public bool IsSucceeded {
		get {
			return _IsSucceeded;
		}
	}
}
