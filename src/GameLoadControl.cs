/// <summary>
/// GetInstance makes one shared instance on its first call and returns it from then on.
/// </summary>
public class GameLoadControl {

	private static GameLoadControl instance;

	public string cenaToLoad;

	public static GameLoadControl GetInstance () {

		if (instance == null) {
			instance = new GameLoadControl();
		}
		return instance;
	}
}
