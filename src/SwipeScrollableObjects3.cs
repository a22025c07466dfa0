/// <summary>
/// The bowling challenge board: the story board's carousel with an option of its own.
/// </summary>
public class SwipeScrollableObjects3 : SwipeScrollableObjects1 {

	public static new int currentSelectedOption;

	protected override void Select ( int option ) {
		currentSelectedOption = option;
	}
}
