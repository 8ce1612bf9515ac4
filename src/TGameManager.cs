/// <summary>
/// Holds game settings and purchase state in one instance made when the type loads, plus the static
/// inAppMenu and msgBooster, which are reached without the instance. The constants serve both as
/// store product ids and as PlayerPrefs keys; the tests pay for products and check stored keys by
/// them. Initialize clears only the purchase message, the waiting flag, matouBoss and inAppMenu,
/// and leaves the factor and purchase fields as they are.
/// </summary>
public class TGameManager {

	public const string TIGERPACK = "tigerpack";
	public const string COINSPACK = "coinspackmngr";
	public const string TIGERREMOVEADS = "tigerremoveads";

	// Made once and kept across scenes.
	public static readonly TGameManager instance = new TGameManager();

	public static bool inAppMenu;
	public static string msgBooster = string.Empty;

	public bool isRetina;
	public bool isIpad3;

	public float xpBotFator;
	public float xpBotFatorMax;
	public float coinsBotFator;
	public float poder1DanoFator;
	public float granaBauLevel1;
	public float granaBauLevel2;
	public float granaBauLevel3;
	public float granaBauLevel4;

	public bool isCallRestore;
	public bool tigerpackbuy;
	public bool tigerremoveads;
	public bool matouBoss;
	public string buyMsg = string.Empty;
	public bool waitingProducts;

	public void Initialize () {

		buyMsg = string.Empty;
		waitingProducts = false;
		matouBoss = false;
		inAppMenu = false;
	}
}
