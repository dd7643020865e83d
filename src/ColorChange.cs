/*
 * Lets the player preview and buy a base paint colour and a separate _SpecColor for the selected
 * one of eleven cars. Each choice is stored per car as an integer from 1 to 10 in PlayerPrefs.
 * Start paints every car's material from its saved values, and after that Update fades only the
 * selected car's material toward whichColor. An open method loads the owned choice, next and prev
 * step the preview, and OkOrBuyButton or OkOrBuyButton2 swaps the ok and buy buttons and sets
 * price. The buy methods pause time, charge mainMoney and record the new choice, and the shared
 * fields car, price, isColor1 and isColorBought carry state from one call to the next.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The public materials, texts and GameObjects are assigned from outside the class, and the methods
/// use them directly with no null checks, so each one must be set for the paths that reach it.
/// </summary>
public class ColorChange : MonoBehaviour {

	/// <summary>
	/// One material per car. In every switch, car index 0 to 10 maps to vfts, volga, warnyu,
	/// melkus, gombszemu, rapid, zapi, zasta, TrabiRS, KombiTrabi and dacia, which differs from the
	/// declaration order for the last three.
	/// </summary>
	public Material vfts;
	public Material volga;
	public Material warnyu;
	public Material melkus;
	public Material gombszemu;
	public Material rapid;
	public Material zapi;
	public Material zasta;
	public Material dacia;
	public Material TrabiRS;
	public Material KombiTrabi;
	/// <summary>
	/// The previewed base colour index for the current car, from 1 to 10. A value of 0, which
	/// PlayerPrefs.GetInt returns for a key that was never written, matches no case, so paint and
	/// indicators stay as they were.
	/// </summary>
	private int whichColor;
	/// <summary>
	/// Works like whichColor but for the _SpecColor property; nextColor2 and prevColor2 keep it
	/// within 1 to 10 as well.
	/// </summary>
	private int whichSpecColor;
	/// <summary>
	/// origiColor and origiSpecColor hold the owned index, read when the matching panel opened or
	/// written by a purchase since then; backButton and backButton2 restore from them.
	/// </summary>
	private int origiColor;
	private int origiSpecColor;
	/// <summary>
	/// The car index from 0 to 10 that selects the material and PlayerPrefs key in every switch;
	/// any other value falls to default, so the car-specific work is skipped.
	/// </summary>
	private int car;
	/// <summary>
	/// Multiplier for Time.deltaTime in the Update fade; a larger value reaches the target colour
	/// in fewer frames.
	/// </summary>
	private float fadeSpeed = 3f;

	/// <summary>
	/// Working copy of the balance, reloaded from mainMoney at the start of each buyColorFinal, so
	/// a value left from an earlier call is not reused.
	/// </summary>
	private int money;
	private string moneyString;
	/// <summary>
	/// moneyText and moneyText2 both get the new balance after a purchase, as plain digits followed
	/// by " $".
	/// </summary>
	public Text moneyText;
	public Text moneyText2;
	/// <summary>
	/// priceObj1 and priceText1 belong to the base colour panel, and priceObj2 and priceText2 to
	/// the _SpecColor panel; finalPrice is shared by both and shows whichever price was set last.
	/// </summary>
	public GameObject priceObj1;
	public Text priceText1;
	public GameObject priceObj2;
	public Text priceText2;
	public Text finalPrice;

	//colors of cars
	private Color color1 = new Color (0.0313f, 0.2f, 0.59607f, 1f);
	private Color color2 = new Color (0.2627f, 0f, 0f, 1f);
	private Color color3 = new Color (0.5725f, 0f, 0f, 1f);
	private Color color4 = new Color (0.596f, 0.3921f, 0.0313f, 1f);
	private Color color5 = new Color (0.5411f, 0.596f, 0.0313f, 1f);
	private Color color6 = new Color (0f, 0.4117f, 0.1568f, 1f);
	private Color color7 = new Color (0.3f, 0.8f, 0.07f, 1f);
	private Color color8 = new Color (0.63f, 0.63f, 0.63f, 1f);
	private Color color9 = new Color (0.3f, 0.3f, 0.3f, 1f);
	private Color color10 = new Color (0f, 0f, 0f, 1f);
	/// <summary>
	/// color11 is used only by TrabiRS and KombiTrabi as base colour index 9, in place of color9;
	/// their _SpecColor index 9 still uses color9.
	/// </summary>
	private Color color11 = new Color (0.1732f, 0.498f, 0.7059f, 1f);

	//canvases
	public GameObject modifyMenu;
	/// <summary>
	/// colorMenu is the base colour panel and colorMenu2 the _SpecColor panel. buyColorMenu is the
	/// one confirmation prompt for both purchase paths, and isColor1 tells the prompt's handlers
	/// which panel to return to.
	/// </summary>
	public GameObject colorMenu;
	public GameObject colorMenu2;
	public GameObject buyColorMenu;

	/// <summary>
	/// okButton and buyButton sit on the base panel, and okButton2 and buyButton2 on the _SpecColor
	/// panel; for a car index from 0 to 10, OkOrBuyButton and OkOrBuyButton2 leave exactly one
	/// button of each pair active.
	/// </summary>
	public GameObject okButton;
	public GameObject okButton2;
	public GameObject buyButton;
	public GameObject buyButton2;
	/// <summary>
	/// Both money views are hidden while the prompt is open, but only money2 is shown again
	/// afterwards, by buyColorFinal and notBuyColor.
	/// </summary>
	public GameObject money1;
	public GameObject money2;

	/// <summary>
	/// All three side views are hidden for the prompt. Afterwards sideImage2 returns, and
	/// sideBlurredCam returns only when the stored float graphLevel equals 2.
	/// </summary>
	public GameObject sideImage;
	public GameObject sideImage2;
	public GameObject sideBlurredCam;
	public GameObject blurredCam;

	/// <summary>
	/// Shown over the prompt when the balance is below price; notBuyColor and BuyCoins hide it
	/// again.
	/// </summary>
	public GameObject notEnoughMoney;
	public GameObject BuyCoinsMenu;

	//diamonds
	public GameObject point1;
	/// <summary>
	/// Ten markers, one per base colour index; setIndicatorPoint leaves at most the one matching
	/// whichColor active.
	/// </summary>
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	public GameObject point6;
	public GameObject point7;
	public GameObject point8;
	public GameObject point9;
	public GameObject point10;

	//square diamonds
	public GameObject SpecPoint1;
	/// <summary>
	/// The same scheme for whichSpecColor, driven by setIndicatorPoint2.
	/// </summary>
	public GameObject SpecPoint2;
	public GameObject SpecPoint3;
	public GameObject SpecPoint4;
	public GameObject SpecPoint5;
	public GameObject SpecPoint6;
	public GameObject SpecPoint7;
	public GameObject SpecPoint8;
	public GameObject SpecPoint9;
	public GameObject SpecPoint10;

	//as modify
	public GameObject modifieCanvas;
	/// <summary>
	/// Set to true by a successful buyColorFinal and cleared by the next colour step, open, back or
	/// ok call; while it is true, backButton and backButton2 skip their restore step.
	/// </summary>
	private bool isColorBought;
	/// <summary>
	/// Set to true by buyColor and false by buySpecColor. It decides whether buyColorFinal writes
	/// the base key or the _SpecColor key, and which panel the prompt's handlers reopen.
	/// </summary>
	private bool isColor1;
	/// <summary>
	/// Cost of the previewed colour, written by whichever of OkOrBuyButton or OkOrBuyButton2 last
	/// showed a buy button; a call that shows the ok button instead leaves the previous value in
	/// place.
	/// </summary>
	private int price;

	// Use this for initialization
	void Start () {
		//each car
		car = 0;
		// Each block sets car first, because SetColor2 and SetSpecColor choose the material by the
		// car field; moving the assignment after the calls would paint the previous car. Every
		// material is set directly with no fade, so the scene opens in the saved colours.
		whichColor = PlayerPrefs.GetInt ("VftsColor");
		whichSpecColor = PlayerPrefs.GetInt ("VftsSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 1;
		whichColor = PlayerPrefs.GetInt ("VolgaColor");
		whichSpecColor = PlayerPrefs.GetInt ("VolgaSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 2;
		whichColor = PlayerPrefs.GetInt ("WarnyuColor");
		whichSpecColor = PlayerPrefs.GetInt ("WarnyuSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 3;
		whichColor = PlayerPrefs.GetInt ("melkusColor");
		whichSpecColor = PlayerPrefs.GetInt ("melkusSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 4;
		whichColor = PlayerPrefs.GetInt ("GombszemuColor");
		whichSpecColor = PlayerPrefs.GetInt ("GombszemuSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 5;
		whichColor = PlayerPrefs.GetInt ("RapidColor");
		whichSpecColor = PlayerPrefs.GetInt ("RapidSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 6;
		whichColor = PlayerPrefs.GetInt ("ZapiColor");
		whichSpecColor = PlayerPrefs.GetInt ("ZapiSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 7;
		whichColor = PlayerPrefs.GetInt ("ZastaColor");
		whichSpecColor = PlayerPrefs.GetInt ("ZastaSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 8;
		// Car 8 reads the T800 keys and car 9 the KTrabi keys; every place that reads or writes
		// these cars uses the same names, and a mismatch would keep a saved choice from being
		// found.
		whichColor = PlayerPrefs.GetInt ("T800Color");
		whichSpecColor = PlayerPrefs.GetInt ("T800SpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 9;
		whichColor = PlayerPrefs.GetInt ("KTrabiColor");
		whichSpecColor = PlayerPrefs.GetInt ("KTrabiSpecColor");
		SetColor2 ();
		SetSpecColor ();

		car = 10;
		whichColor = PlayerPrefs.GetInt ("DaciaColor");
		whichSpecColor = PlayerPrefs.GetInt ("DaciaSpecColor");
		SetColor2 ();
		SetSpecColor ();

		//last chosen car of game
		car = PlayerPrefs.GetInt ("carInGame");
		// After this, car is the selected car, so Update fades only that material. whichSpecColor
		// is not reread and holds car 10's value until OpenColorMenu2 loads the right one. A
		// carInGame outside 0 to 10 leaves whichColor at car 10's value and makes every later car
		// switch skip.
		switch (car) {
		case 0:
			whichColor = PlayerPrefs.GetInt ("VftsColor");
			break;
		case 1:
			whichColor = PlayerPrefs.GetInt ("VolgaColor");
			break;
		case 2:
			whichColor = PlayerPrefs.GetInt ("WarnyuColor");
			break;
		case 3:
			whichColor = PlayerPrefs.GetInt ("melkusColor");
			break;
		case 4:
			whichColor = PlayerPrefs.GetInt ("GombszemuColor");
			break;
		case 5:
			whichColor = PlayerPrefs.GetInt ("RapidColor");
			break;
		case 6:
			whichColor = PlayerPrefs.GetInt ("ZapiColor");
			break;
		case 7:
			whichColor = PlayerPrefs.GetInt ("ZastaColor");
			break;
		case 8:
			whichColor = PlayerPrefs.GetInt ("T800Color");
			break;
		case 9:
			whichColor = PlayerPrefs.GetInt ("KTrabiColor");
			break;
		case 10:
			whichColor = PlayerPrefs.GetInt ("DaciaColor");
			break;
		default:
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so a change to whichColor or car from any button appears as a gradual
		// fade rather than through a direct paint call.
		SetColor ();
	}

	//lerp colors
	private void SetColor(){
		// Only the current car's material moves; the others keep whatever colour Start or an
		// earlier fade left. Time.deltaTime is scaled, so it is 0 while buyColor or buySpecColor
		// hold Time.timeScale at 0, and the fade stands still under the purchase prompt.
		switch (car) {
		case 0:
			switch (whichColor) {
			case 1:
				// The blend factor is fadeSpeed * deltaTime. At 60 fps that is 3 / 60 = 0.05, so
				// each frame closes 5% of the remaining gap. After one second about 0.95^60 ≈ 4.6%
				// of the gap is left, so the colour approaches the target but never lands on it
				// exactly. A frame longer than 1/3 s gives a factor above 1, which Color.Lerp
				// clamps to 1, so the colour snaps straight to the target.
				vfts.color = Color.Lerp (vfts.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				vfts.color = Color.Lerp (vfts.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				vfts.color = Color.Lerp (vfts.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				vfts.color = Color.Lerp (vfts.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				vfts.color = Color.Lerp (vfts.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				vfts.color = Color.Lerp (vfts.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				vfts.color = Color.Lerp (vfts.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				vfts.color = Color.Lerp (vfts.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				vfts.color = Color.Lerp (vfts.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				vfts.color = Color.Lerp (vfts.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 1:
			switch (whichColor) {
			case 1:
				volga.color = Color.Lerp (volga.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				volga.color = Color.Lerp (volga.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				volga.color = Color.Lerp (volga.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				volga.color = Color.Lerp (volga.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				volga.color = Color.Lerp (volga.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				volga.color = Color.Lerp (volga.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				volga.color = Color.Lerp (volga.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				volga.color = Color.Lerp (volga.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				volga.color = Color.Lerp (volga.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				volga.color = Color.Lerp (volga.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 2:
			switch (whichColor) {
			case 1:
				warnyu.color = Color.Lerp (warnyu.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				warnyu.color = Color.Lerp (warnyu.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				warnyu.color = Color.Lerp (warnyu.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				warnyu.color = Color.Lerp (warnyu.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				warnyu.color = Color.Lerp (warnyu.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				warnyu.color = Color.Lerp (warnyu.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				warnyu.color = Color.Lerp (warnyu.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				warnyu.color = Color.Lerp (warnyu.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				warnyu.color = Color.Lerp (warnyu.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				warnyu.color = Color.Lerp (warnyu.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 3:
			switch (whichColor) {
			case 1:
				melkus.color = Color.Lerp (melkus.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				melkus.color = Color.Lerp (melkus.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				melkus.color = Color.Lerp (melkus.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				melkus.color = Color.Lerp (melkus.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				melkus.color = Color.Lerp (melkus.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				melkus.color = Color.Lerp (melkus.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				melkus.color = Color.Lerp (melkus.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				melkus.color = Color.Lerp (melkus.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				melkus.color = Color.Lerp (melkus.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				melkus.color = Color.Lerp (melkus.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 4:
			switch (whichColor) {
			case 1:
				gombszemu.color = Color.Lerp (gombszemu.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				gombszemu.color = Color.Lerp (gombszemu.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				gombszemu.color = Color.Lerp (gombszemu.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				gombszemu.color = Color.Lerp (gombszemu.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				gombszemu.color = Color.Lerp (gombszemu.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				gombszemu.color = Color.Lerp (gombszemu.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				gombszemu.color = Color.Lerp (gombszemu.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				gombszemu.color = Color.Lerp (gombszemu.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				gombszemu.color = Color.Lerp (gombszemu.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				gombszemu.color = Color.Lerp (gombszemu.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 5:
			switch (whichColor) {
			case 1:
				rapid.color = Color.Lerp (rapid.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				rapid.color = Color.Lerp (rapid.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				rapid.color = Color.Lerp (rapid.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				rapid.color = Color.Lerp (rapid.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				rapid.color = Color.Lerp (rapid.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				rapid.color = Color.Lerp (rapid.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				rapid.color = Color.Lerp (rapid.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				rapid.color = Color.Lerp (rapid.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				rapid.color = Color.Lerp (rapid.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				rapid.color = Color.Lerp (rapid.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 6:
			switch (whichColor) {
			case 1:
				zapi.color = Color.Lerp (zapi.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				zapi.color = Color.Lerp (zapi.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				zapi.color = Color.Lerp (zapi.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				zapi.color = Color.Lerp (zapi.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				zapi.color = Color.Lerp (zapi.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				zapi.color = Color.Lerp (zapi.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				zapi.color = Color.Lerp (zapi.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				zapi.color = Color.Lerp (zapi.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				zapi.color = Color.Lerp (zapi.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				zapi.color = Color.Lerp (zapi.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 7:
			switch (whichColor) {
			case 1:
				zasta.color = Color.Lerp (zasta.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				zasta.color = Color.Lerp (zasta.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				zasta.color = Color.Lerp (zasta.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				zasta.color = Color.Lerp (zasta.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				zasta.color = Color.Lerp (zasta.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				zasta.color = Color.Lerp (zasta.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				zasta.color = Color.Lerp (zasta.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				zasta.color = Color.Lerp (zasta.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				zasta.color = Color.Lerp (zasta.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				zasta.color = Color.Lerp (zasta.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 8:
			switch (whichColor) {
			case 1:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				// For this car, index 9 targets color11 rather than color9. SetColor2 uses the
				// same mapping, so the colour painted at Start and the fade target agree.
				TrabiRS.color = Color.Lerp (TrabiRS.color, color11, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				TrabiRS.color = Color.Lerp (TrabiRS.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 9:
			switch (whichColor) {
			case 1:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				// Same color11 mapping as TrabiRS for index 9.
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color11, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				KombiTrabi.color = Color.Lerp (KombiTrabi.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		case 10:
			switch (whichColor) {
			case 1:
				dacia.color = Color.Lerp (dacia.color, color1, fadeSpeed * Time.deltaTime);
				break;
			case 2:
				dacia.color = Color.Lerp (dacia.color, color2, fadeSpeed * Time.deltaTime);
				break;
			case 3:
				dacia.color = Color.Lerp (dacia.color, color3, fadeSpeed * Time.deltaTime);
				break;
			case 4:
				dacia.color = Color.Lerp (dacia.color, color4, fadeSpeed * Time.deltaTime);
				break;
			case 5:
				dacia.color = Color.Lerp (dacia.color, color5, fadeSpeed * Time.deltaTime);
				break;
			case 6:
				dacia.color = Color.Lerp (dacia.color, color6, fadeSpeed * Time.deltaTime);
				break;
			case 7:
				dacia.color = Color.Lerp (dacia.color, color7, fadeSpeed * Time.deltaTime);
				break;
			case 8:
				dacia.color = Color.Lerp (dacia.color, color8, fadeSpeed * Time.deltaTime);
				break;
			case 9:
				dacia.color = Color.Lerp (dacia.color, color9, fadeSpeed * Time.deltaTime);
				break;
			case 10:
				dacia.color = Color.Lerp (dacia.color, color10, fadeSpeed * Time.deltaTime);
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
	}

	//set colors for each car for the first time like chosed color of player
	private void SetColor2(){
		// The immediate version of SetColor, with the same car and index mapping. Start uses it so
		// no fade runs from the material's earlier colour; index 0 or a value out of range leaves
		// the material as it was.
		switch (car) {
		case 0:
			switch (whichColor) {
			case 1:
				vfts.color = color1;
				break;
			case 2:
				vfts.color = color2;
				break;
			case 3:
				vfts.color = color3;
				break;
			case 4:
				vfts.color = color4;
				break;
			case 5:
				vfts.color = color5;
				break;
			case 6:
				vfts.color = color6;
				break;
			case 7:
				vfts.color = color7;
				break;
			case 8:
				vfts.color = color8;
				break;
			case 9:
				vfts.color = color9;
				break;
			case 10:
				vfts.color = color10;
				break;
			default:
				break;
			}
			break;
		case 1:
			switch (whichColor) {
			case 1:
				volga.color = color1;
				break;
			case 2:
				volga.color = color2;
				break;
			case 3:
				volga.color = color3;
				break;
			case 4:
				volga.color = color4;
				break;
			case 5:
				volga.color = color5;
				break;
			case 6:
				volga.color = color6;
				break;
			case 7:
				volga.color = color7;
				break;
			case 8:
				volga.color = color8;
				break;
			case 9:
				volga.color = color9;
				break;
			case 10:
				volga.color = color10;
				break;
			default:
				break;
			}
			break;
		case 2:
			switch (whichColor) {
			case 1:
				warnyu.color = color1;
				break;
			case 2:
				warnyu.color = color2;
				break;
			case 3:
				warnyu.color = color3;
				break;
			case 4:
				warnyu.color = color4;
				break;
			case 5:
				warnyu.color = color5;
				break;
			case 6:
				warnyu.color = color6;
				break;
			case 7:
				warnyu.color = color7;
				break;
			case 8:
				warnyu.color = color8;
				break;
			case 9:
				warnyu.color = color9;
				break;
			case 10:
				warnyu.color = color10;
				break;
			default:
				break;
			}
			break;
		case 3:
			switch (whichColor) {
			case 1:
				melkus.color = color1;
				break;
			case 2:
				melkus.color = color2;
				break;
			case 3:
				melkus.color = color3;
				break;
			case 4:
				melkus.color = color4;
				break;
			case 5:
				melkus.color = color5;
				break;
			case 6:
				melkus.color = color6;
				break;
			case 7:
				melkus.color = color7;
				break;
			case 8:
				melkus.color = color8;
				break;
			case 9:
				melkus.color = color9;
				break;
			case 10:
				melkus.color = color10;
				break;
			default:
				break;
			}
			break;
		case 4:
			switch (whichColor) {
			case 1:
				gombszemu.color = color1;
				break;
			case 2:
				gombszemu.color = color2;
				break;
			case 3:
				gombszemu.color = color3;
				break;
			case 4:
				gombszemu.color = color4;
				break;
			case 5:
				gombszemu.color = color5;
				break;
			case 6:
				gombszemu.color = color6;
				break;
			case 7:
				gombszemu.color = color7;
				break;
			case 8:
				gombszemu.color = color8;
				break;
			case 9:
				gombszemu.color = color9;
				break;
			case 10:
				gombszemu.color = color10;
				break;
			default:
				break;
			}
			break;
		case 5:
			switch (whichColor) {
			case 1:
				rapid.color = color1;
				break;
			case 2:
				rapid.color = color2;
				break;
			case 3:
				rapid.color = color3;
				break;
			case 4:
				rapid.color = color4;
				break;
			case 5:
				rapid.color = color5;
				break;
			case 6:
				rapid.color = color6;
				break;
			case 7:
				rapid.color = color7;
				break;
			case 8:
				rapid.color = color8;
				break;
			case 9:
				rapid.color = color9;
				break;
			case 10:
				rapid.color = color10;
				break;
			default:
				break;
			}
			break;
		case 6:
			switch (whichColor) {
			case 1:
				zapi.color = color1;
				break;
			case 2:
				zapi.color = color2;
				break;
			case 3:
				zapi.color = color3;
				break;
			case 4:
				zapi.color = color4;
				break;
			case 5:
				zapi.color = color5;
				break;
			case 6:
				zapi.color = color6;
				break;
			case 7:
				zapi.color = color7;
				break;
			case 8:
				zapi.color = color8;
				break;
			case 9:
				zapi.color = color9;
				break;
			case 10:
				zapi.color = color10;
				break;
			default:
				break;
			}
			break;
		case 7:
			switch (whichColor) {
			case 1:
				zasta.color = color1;
				break;
			case 2:
				zasta.color = color2;
				break;
			case 3:
				zasta.color = color3;
				break;
			case 4:
				zasta.color = color4;
				break;
			case 5:
				zasta.color = color5;
				break;
			case 6:
				zasta.color = color6;
				break;
			case 7:
				zasta.color = color7;
				break;
			case 8:
				zasta.color = color8;
				break;
			case 9:
				zasta.color = color9;
				break;
			case 10:
				zasta.color = color10;
				break;
			default:
				break;
			}
			break;
		case 8:
			switch (whichColor) {
			case 1:
				TrabiRS.color = color1;
				break;
			case 2:
				TrabiRS.color = color2;
				break;
			case 3:
				TrabiRS.color = color3;
				break;
			case 4:
				TrabiRS.color = color4;
				break;
			case 5:
				TrabiRS.color = color5;
				break;
			case 6:
				TrabiRS.color = color6;
				break;
			case 7:
				TrabiRS.color = color7;
				break;
			case 8:
				TrabiRS.color = color8;
				break;
			case 9:
				TrabiRS.color = color11;
				break;
			case 10:
				TrabiRS.color = color10;
				break;
			default:
				break;
			}
			break;
		case 9:
			switch (whichColor) {
			case 1:
				KombiTrabi.color = color1;
				break;
			case 2:
				KombiTrabi.color = color2;
				break;
			case 3:
				KombiTrabi.color = color3;
				break;
			case 4:
				KombiTrabi.color = color4;
				break;
			case 5:
				KombiTrabi.color = color5;
				break;
			case 6:
				KombiTrabi.color = color6;
				break;
			case 7:
				KombiTrabi.color = color7;
				break;
			case 8:
				KombiTrabi.color = color8;
				break;
			case 9:
				KombiTrabi.color = color11;
				break;
			case 10:
				KombiTrabi.color = color10;
				break;
			default:
				break;
			}
			break;
		case 10:
			switch (whichColor) {
			case 1:
				dacia.color = color1;
				break;
			case 2:
				dacia.color = color2;
				break;
			case 3:
				dacia.color = color3;
				break;
			case 4:
				dacia.color = color4;
				break;
			case 5:
				dacia.color = color5;
				break;
			case 6:
				dacia.color = color6;
				break;
			case 7:
				dacia.color = color7;
				break;
			case 8:
				dacia.color = color8;
				break;
			case 9:
				dacia.color = color9;
				break;
			case 10:
				dacia.color = color10;
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
	}

	//set special colors for each car for the first time like chosed color of player
	private void SetSpecColor(){
		// Writes the shader property _SpecColor at once, with no fade. Unlike SetColor and
		// SetColor2, index 9 maps to color9 for every car, TrabiRS and KombiTrabi included. It is
		// called from Start, the spec step methods and backButton2, each time after car and
		// whichSpecColor are already set.
		switch (car) {
		case 0:
			switch (whichSpecColor) {
			case 1:
				vfts.SetColor ("_SpecColor", color1);
				break;
			case 2:
				vfts.SetColor ("_SpecColor", color2);
				break;
			case 3:
				vfts.SetColor ("_SpecColor", color3);
				break;
			case 4:
				vfts.SetColor ("_SpecColor", color4);
				break;
			case 5:
				vfts.SetColor ("_SpecColor", color5);
				break;
			case 6:
				vfts.SetColor ("_SpecColor", color6);
				break;
			case 7:
				vfts.SetColor ("_SpecColor", color7);
				break;
			case 8:
				vfts.SetColor ("_SpecColor", color8);
				break;
			case 9:
				vfts.SetColor ("_SpecColor", color9);
				break;
			case 10:
				vfts.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 1:
			switch (whichSpecColor) {
			case 1:
				volga.SetColor ("_SpecColor", color1);
				break;
			case 2:
				volga.SetColor ("_SpecColor", color2);
				break;
			case 3:
				volga.SetColor ("_SpecColor", color3);
				break;
			case 4:
				volga.SetColor ("_SpecColor", color4);
				break;
			case 5:
				volga.SetColor ("_SpecColor", color5);
				break;
			case 6:
				volga.SetColor ("_SpecColor", color6);
				break;
			case 7:
				volga.SetColor ("_SpecColor", color7);
				break;
			case 8:
				volga.SetColor ("_SpecColor", color8);
				break;
			case 9:
				volga.SetColor ("_SpecColor", color9);
				break;
			case 10:
				volga.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 2:
			switch (whichSpecColor) {
			case 1:
				warnyu.SetColor ("_SpecColor", color1);
				break;
			case 2:
				warnyu.SetColor ("_SpecColor", color2);
				break;
			case 3:
				warnyu.SetColor ("_SpecColor", color3);
				break;
			case 4:
				warnyu.SetColor ("_SpecColor", color4);
				break;
			case 5:
				warnyu.SetColor ("_SpecColor", color5);
				break;
			case 6:
				warnyu.SetColor ("_SpecColor", color6);
				break;
			case 7:
				warnyu.SetColor ("_SpecColor", color7);
				break;
			case 8:
				warnyu.SetColor ("_SpecColor", color8);
				break;
			case 9:
				warnyu.SetColor ("_SpecColor", color9);
				break;
			case 10:
				warnyu.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 3:
			switch (whichSpecColor) {
			case 1:
				melkus.SetColor ("_SpecColor", color1);
				break;
			case 2:
				melkus.SetColor ("_SpecColor", color2);
				break;
			case 3:
				melkus.SetColor ("_SpecColor", color3);
				break;
			case 4:
				melkus.SetColor ("_SpecColor", color4);
				break;
			case 5:
				melkus.SetColor ("_SpecColor", color5);
				break;
			case 6:
				melkus.SetColor ("_SpecColor", color6);
				break;
			case 7:
				melkus.SetColor ("_SpecColor", color7);
				break;
			case 8:
				melkus.SetColor ("_SpecColor", color8);
				break;
			case 9:
				melkus.SetColor ("_SpecColor", color9);
				break;
			case 10:
				melkus.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 4:
			switch (whichSpecColor) {
			case 1:
				gombszemu.SetColor ("_SpecColor", color1);
				break;
			case 2:
				gombszemu.SetColor ("_SpecColor", color2);
				break;
			case 3:
				gombszemu.SetColor ("_SpecColor", color3);
				break;
			case 4:
				gombszemu.SetColor ("_SpecColor", color4);
				break;
			case 5:
				gombszemu.SetColor ("_SpecColor", color5);
				break;
			case 6:
				gombszemu.SetColor ("_SpecColor", color6);
				break;
			case 7:
				gombszemu.SetColor ("_SpecColor", color7);
				break;
			case 8:
				gombszemu.SetColor ("_SpecColor", color8);
				break;
			case 9:
				gombszemu.SetColor ("_SpecColor", color9);
				break;
			case 10:
				gombszemu.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 5:
			switch (whichSpecColor) {
			case 1:
				rapid.SetColor ("_SpecColor", color1);
				break;
			case 2:
				rapid.SetColor ("_SpecColor", color2);
				break;
			case 3:
				rapid.SetColor ("_SpecColor", color3);
				break;
			case 4:
				rapid.SetColor ("_SpecColor", color4);
				break;
			case 5:
				rapid.SetColor ("_SpecColor", color5);
				break;
			case 6:
				rapid.SetColor ("_SpecColor", color6);
				break;
			case 7:
				rapid.SetColor ("_SpecColor", color7);
				break;
			case 8:
				rapid.SetColor ("_SpecColor", color8);
				break;
			case 9:
				rapid.SetColor ("_SpecColor", color9);
				break;
			case 10:
				rapid.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 6:
			switch (whichSpecColor) {
			case 1:
				zapi.SetColor ("_SpecColor", color1);
				break;
			case 2:
				zapi.SetColor ("_SpecColor", color2);
				break;
			case 3:
				zapi.SetColor ("_SpecColor", color3);
				break;
			case 4:
				zapi.SetColor ("_SpecColor", color4);
				break;
			case 5:
				zapi.SetColor ("_SpecColor", color5);
				break;
			case 6:
				zapi.SetColor ("_SpecColor", color6);
				break;
			case 7:
				zapi.SetColor ("_SpecColor", color7);
				break;
			case 8:
				zapi.SetColor ("_SpecColor", color8);
				break;
			case 9:
				zapi.SetColor ("_SpecColor", color9);
				break;
			case 10:
				zapi.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 7:
			switch (whichSpecColor) {
			case 1:
				zasta.SetColor ("_SpecColor", color1);
				break;
			case 2:
				zasta.SetColor ("_SpecColor", color2);
				break;
			case 3:
				zasta.SetColor ("_SpecColor", color3);
				break;
			case 4:
				zasta.SetColor ("_SpecColor", color4);
				break;
			case 5:
				zasta.SetColor ("_SpecColor", color5);
				break;
			case 6:
				zasta.SetColor ("_SpecColor", color6);
				break;
			case 7:
				zasta.SetColor ("_SpecColor", color7);
				break;
			case 8:
				zasta.SetColor ("_SpecColor", color8);
				break;
			case 9:
				zasta.SetColor ("_SpecColor", color9);
				break;
			case 10:
				zasta.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 8:
			switch (whichSpecColor) {
			case 1:
				TrabiRS.SetColor ("_SpecColor", color1);
				break;
			case 2:
				TrabiRS.SetColor ("_SpecColor", color2);
				break;
			case 3:
				TrabiRS.SetColor ("_SpecColor", color3);
				break;
			case 4:
				TrabiRS.SetColor ("_SpecColor", color4);
				break;
			case 5:
				TrabiRS.SetColor ("_SpecColor", color5);
				break;
			case 6:
				TrabiRS.SetColor ("_SpecColor", color6);
				break;
			case 7:
				TrabiRS.SetColor ("_SpecColor", color7);
				break;
			case 8:
				TrabiRS.SetColor ("_SpecColor", color8);
				break;
			case 9:
				TrabiRS.SetColor ("_SpecColor", color9);
				break;
			case 10:
				TrabiRS.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 9:
			switch (whichSpecColor) {
			case 1:
				KombiTrabi.SetColor ("_SpecColor", color1);
				break;
			case 2:
				KombiTrabi.SetColor ("_SpecColor", color2);
				break;
			case 3:
				KombiTrabi.SetColor ("_SpecColor", color3);
				break;
			case 4:
				KombiTrabi.SetColor ("_SpecColor", color4);
				break;
			case 5:
				KombiTrabi.SetColor ("_SpecColor", color5);
				break;
			case 6:
				KombiTrabi.SetColor ("_SpecColor", color6);
				break;
			case 7:
				KombiTrabi.SetColor ("_SpecColor", color7);
				break;
			case 8:
				KombiTrabi.SetColor ("_SpecColor", color8);
				break;
			case 9:
				KombiTrabi.SetColor ("_SpecColor", color9);
				break;
			case 10:
				KombiTrabi.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		case 10:
			switch (whichSpecColor) {
			case 1:
				dacia.SetColor ("_SpecColor", color1);
				break;
			case 2:
				dacia.SetColor ("_SpecColor", color2);
				break;
			case 3:
				dacia.SetColor ("_SpecColor", color3);
				break;
			case 4:
				dacia.SetColor ("_SpecColor", color4);
				break;
			case 5:
				dacia.SetColor ("_SpecColor", color5);
				break;
			case 6:
				dacia.SetColor ("_SpecColor", color6);
				break;
			case 7:
				dacia.SetColor ("_SpecColor", color7);
				break;
			case 8:
				dacia.SetColor ("_SpecColor", color8);
				break;
			case 9:
				dacia.SetColor ("_SpecColor", color9);
				break;
			case 10:
				dacia.SetColor ("_SpecColor", color10);
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Opens the base colour panel for the car stored in carInGame. Resetting whichColor to the
	/// owned index discards any preview left from an earlier visit, and origiColor keeps that index
	/// for backButton. Because whichColor now equals the stored key, OkOrBuyButton shows the ok
	/// button.
	/// </summary>
	public void OpenColorMenu(){
		isColorBought = false;
		modifyMenu.SetActive (false);
		modifieCanvas.SetActive (false);
		colorMenu.SetActive (true);

		//whichColor is what been chosed previous so do not ok button; buy
		car = PlayerPrefs.GetInt ("carInGame");
		// Only the base key is read here; whichSpecColor keeps whatever it held, since this panel
		// does not use it.
		switch (car) {
		case 0:
			whichColor = PlayerPrefs.GetInt ("VftsColor");
			break;
		case 1:
			whichColor = PlayerPrefs.GetInt ("VolgaColor");
			break;
		case 2:
			whichColor = PlayerPrefs.GetInt ("WarnyuColor");
			break;
		case 3:
			whichColor = PlayerPrefs.GetInt ("melkusColor");
			break;
		case 4:
			whichColor = PlayerPrefs.GetInt ("GombszemuColor");
			break;
		case 5:
			whichColor = PlayerPrefs.GetInt ("RapidColor");
			break;
		case 6:
			whichColor = PlayerPrefs.GetInt ("ZapiColor");
			break;
		case 7:
			whichColor = PlayerPrefs.GetInt ("ZastaColor");
			break;
		case 8:
			whichColor = PlayerPrefs.GetInt ("T800Color");
			break;
		case 9:
			whichColor = PlayerPrefs.GetInt ("KTrabiColor");
			break;
		case 10:
			whichColor = PlayerPrefs.GetInt ("DaciaColor");
			break;
		default:
			break;
		}

		origiColor = whichColor;
		// The order matters: car and whichColor must be final before OkOrBuyButton compares them
		// with the stored key and setIndicatorPoint marks the index.
		OkOrBuyButton ();
		setIndicatorPoint ();
	}

	/// <summary>
	/// Mirror of OpenColorMenu for the _SpecColor panel. It loads whichSpecColor and origiSpecColor
	/// from the car's SpecColor key and makes no paint call.
	/// </summary>
	public void OpenColorMenu2(){
		isColorBought = false;
		modifyMenu.SetActive (false);
		modifieCanvas.SetActive (false);
		colorMenu2.SetActive (true);

		//whichColor is what been chosed previous so do not ok button; buy
		car = PlayerPrefs.GetInt ("carInGame");

		// An unknown car value leaves whichSpecColor at its previous value, and every later switch
		// for that car does nothing.
		switch (car) {
		case 0:
			whichSpecColor = PlayerPrefs.GetInt ("VftsSpecColor");
			break;
		case 1:
			whichSpecColor = PlayerPrefs.GetInt ("VolgaSpecColor");
			break;
		case 2:
			whichSpecColor = PlayerPrefs.GetInt ("WarnyuSpecColor");
			break;
		case 3:
			whichSpecColor = PlayerPrefs.GetInt ("melkusSpecColor");
			break;
		case 4:
			whichSpecColor = PlayerPrefs.GetInt ("GombszemuSpecColor");
			break;
		case 5:
			whichSpecColor = PlayerPrefs.GetInt ("RapidSpecColor");
			break;
		case 6:
			whichSpecColor = PlayerPrefs.GetInt ("ZapiSpecColor");
			break;
		case 7:
			whichSpecColor = PlayerPrefs.GetInt ("ZastaSpecColor");
			break;
		case 8:
			whichSpecColor = PlayerPrefs.GetInt ("T800SpecColor");
			break;
		case 9:
			whichSpecColor = PlayerPrefs.GetInt ("KTrabiSpecColor");
			break;
		case 10:
			whichSpecColor = PlayerPrefs.GetInt ("DaciaSpecColor");
			break;
		default:
			break;
		}

		// This is the value backButton2 restores, unless a purchase replaces it first.
		origiSpecColor = whichSpecColor;
		OkOrBuyButton2 ();
		setIndicatorPoint2 ();
	}

	//setting point for diamond
	private void setIndicatorPoint(){
		// All ten markers are cleared first, so for index 0 or above 10 none is shown; otherwise
		// the case below turns exactly one on. Example: whichColor 4 leaves only point4 active.
		point1.SetActive (false);
		point2.SetActive (false);
		point3.SetActive (false);
		point4.SetActive (false);
		point5.SetActive (false);
		point6.SetActive (false);
		point7.SetActive (false);
		point8.SetActive (false);
		point9.SetActive (false);
		point10.SetActive (false);

		switch (whichColor) {
		case 1:
			point1.SetActive (true);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 2:
			point1.SetActive (false);
			point2.SetActive (true);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 3:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (true);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 4:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (true);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 5:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (true);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 6:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (true);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 7:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (true);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 8:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (true);
			point9.SetActive (false);
			point10.SetActive (false);
			break;
		case 9:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (true);
			point10.SetActive (false);
			break;
		case 10:
			point1.SetActive (false);
			point2.SetActive (false);
			point3.SetActive (false);
			point4.SetActive (false);
			point5.SetActive (false);
			point6.SetActive (false);
			point7.SetActive (false);
			point8.SetActive (false);
			point9.SetActive (false);
			point10.SetActive (true);
			break;
		default:
			break;
		}
	}

	//setting point for square diamonds
	private void setIndicatorPoint2(){
		// The same rule applies to the square markers and whichSpecColor: an index of 10 leaves
		// only SpecPoint10 active, and 0 leaves none.
		SpecPoint1.SetActive (false);
		SpecPoint2.SetActive (false);
		SpecPoint3.SetActive (false);
		SpecPoint4.SetActive (false);
		SpecPoint5.SetActive (false);
		SpecPoint6.SetActive (false);
		SpecPoint7.SetActive (false);
		SpecPoint8.SetActive (false);
		SpecPoint9.SetActive (false);
		SpecPoint10.SetActive (false);

		switch (whichSpecColor) {
		case 1:
			SpecPoint1.SetActive (true);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 2:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (true);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 3:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (true);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 4:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (true);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 5:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (true);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 6:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (true);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 7:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (true);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 8:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (true);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (false);
			break;
		case 9:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (true);
			SpecPoint10.SetActive (false);
			break;
		case 10:
			SpecPoint1.SetActive (false);
			SpecPoint2.SetActive (false);
			SpecPoint3.SetActive (false);
			SpecPoint4.SetActive (false);
			SpecPoint5.SetActive (false);
			SpecPoint6.SetActive (false);
			SpecPoint7.SetActive (false);
			SpecPoint8.SetActive (false);
			SpecPoint9.SetActive (false);
			SpecPoint10.SetActive (true);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Steps the base preview up by one and stops at 10: 9 becomes 10, 10 stays 10, and an unset 0
	/// becomes 1. No paint call is made here; Update fades the material toward the new index over
	/// the following frames.
	/// </summary>
	public void nextColor(){
		if (whichColor <= 9) {
			whichColor++;
		}
		// Browsing on from a bought colour lets backButton restore the owned one again.
		isColorBought = false;
		// OkOrBuyButton compares the new index with the stored key, so stepping back onto the
		// owned colour brings back the ok button and hides the price.
		OkOrBuyButton ();
		setIndicatorPoint ();
	}

	/// <summary>
	/// Steps down and stops at 1: 2 becomes 1 and 1 stays 1. An index of 0 stays 0, because 0 &gt;=
	/// 2 is false, so nothing is painted or marked until nextColor is pressed.
	/// </summary>
	public void prevColor(){
		if (whichColor >= 2) {
			whichColor--;
		}
		isColorBought = false;
		OkOrBuyButton ();
		setIndicatorPoint ();
	}

	//for new colors
	public void nextColor2(){
		// Same bounds as nextColor, 1 to 10. Unlike the base path, the preview is applied at once
		// by SetSpecColor rather than faded by Update.
		if (whichSpecColor <= 9) {
			whichSpecColor++;
		}
		isColorBought = false;
		OkOrBuyButton2 ();
		// Must follow the index change; called before it, the material would show the previous
		// index.
		SetSpecColor ();
		setIndicatorPoint2 ();
	}

	public void prevColor2(){
		// Lower bound of 1, as in prevColor; a 0 stays 0, and SetSpecColor then matches no case
		// and leaves the material unchanged.
		if (whichSpecColor >= 2) {
			whichSpecColor--;
		}
		isColorBought = false;
		OkOrBuyButton2 ();
		SetSpecColor ();
		setIndicatorPoint2 ();
	}

	//if you select a not bought color a buy button will appear
	private void OkOrBuyButton(){
		// For the current car, compares the previewed whichColor with the owned index in
		// PlayerPrefs. A difference shows buyButton and writes the car's price into priceText1,
		// finalPrice and price; a match shows okButton and hides the price. The price depends only
		// on the car, not on the colour: car 0 costs 2000 whether the preview is index 1 or 10.
		switch (car) {
		case 0:
			// A stored 0 differs from every index from 1 to 10, so any step away from an unset key
			// shows the buy button.
			if (whichColor != PlayerPrefs.GetInt ("VftsColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);

				priceObj1.SetActive (true);
				// The shown text is a fixed string kept apart from the int below, so changing a
				// price means editing both texts and price to keep them in step.
				priceText1.text = "2.000 $";
				finalPrice.text = "2.000 $";
				price = 2000;
			} else {
				// price is not written on this branch, so it keeps the last value set by either
				// OkOrBuyButton method.
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 1:
			if (whichColor != PlayerPrefs.GetInt ("VolgaColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "2.500 $";
				finalPrice.text = "2.500 $";
				price = 2500;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 2:
			if (whichColor != PlayerPrefs.GetInt ("WarnyuColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "3.000 $";
				finalPrice.text = "3.000 $";
				price = 3000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 3:
			if (whichColor != PlayerPrefs.GetInt ("melkusColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "4.000 $";
				finalPrice.text = "4.000 $";
				price = 4000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 4:
			if (whichColor != PlayerPrefs.GetInt ("GombszemuColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "4.000 $";
				finalPrice.text = "4.000 $";
				price = 4000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 5:
			if (whichColor != PlayerPrefs.GetInt ("RapidColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "4.000 $";
				finalPrice.text = "4.000 $";
				price = 4000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 6:
			if (whichColor != PlayerPrefs.GetInt ("ZapiColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "4.000 $";
				finalPrice.text = "4.000 $";
				price = 4000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 7:
			if (whichColor != PlayerPrefs.GetInt ("ZastaColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "2.000 $";
				finalPrice.text = "2.000 $";
				price = 2000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 8:
			if (whichColor != PlayerPrefs.GetInt ("T800Color")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "3.000 $";
				finalPrice.text = "3.000 $";
				price = 3000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 9:
			if (whichColor != PlayerPrefs.GetInt ("KTrabiColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				priceText1.text = "4.000 $";
				finalPrice.text = "4.000 $";
				price = 4000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		case 10:
			if (whichColor != PlayerPrefs.GetInt ("DaciaColor")) {
				okButton.SetActive (false);
				buyButton.SetActive (true);
				
				priceObj1.SetActive (true);
				// The highest base price, 10000, for car 10.
				priceText1.text = "10.000 $";
				finalPrice.text = "10.000 $";
				price = 10000;
			} else {
				buyButton.SetActive (false);
				okButton.SetActive (true);
				
				priceObj1.SetActive (false);
			}
			break;
		default:
			break;
		}
	}

	//for new colors
	private void OkOrBuyButton2(){
		// The same comparison for whichSpecColor against the car's SpecColor key, using okButton2,
		// buyButton2 and priceObj2. Each car's _SpecColor price is twice its base price here: 4000
		// against 2000 for car 0, up to 20000 against 10000 for car 10. It writes the same price
		// field and finalPrice text, so a purchase charges whatever the last of the two methods
		// stored.
		switch (car) {
		case 0:
			if (whichSpecColor != PlayerPrefs.GetInt ("VftsSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "4.000 $";
				finalPrice.text = "4.000 $";
				price = 4000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 1:
			if (whichSpecColor != PlayerPrefs.GetInt ("VolgaSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "5.000 $";
				finalPrice.text = "5.000 $";
				price = 5000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 2:
			if (whichSpecColor != PlayerPrefs.GetInt ("WarnyuSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "6.000 $";
				finalPrice.text = "6.000 $";
				price = 6000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 3:
			if (whichSpecColor != PlayerPrefs.GetInt ("melkusSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "8.000 $";
				finalPrice.text = "8.000 $";
				price = 8000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 4:
			if (whichSpecColor != PlayerPrefs.GetInt ("GombszemuSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "8.000 $";
				finalPrice.text = "8.000 $";
				price = 8000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 5:
			if (whichSpecColor != PlayerPrefs.GetInt ("RapidSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "8.000 $";
				finalPrice.text = "8.000 $";
				price = 8000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 6:
			if (whichSpecColor != PlayerPrefs.GetInt ("ZapiSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "8.000 $";
				finalPrice.text = "8.000 $";
				price = 8000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 7:
			if (whichSpecColor != PlayerPrefs.GetInt ("ZastaSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "4.000 $";
				finalPrice.text = "4.000 $";
				price = 4000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 8:
			if (whichSpecColor != PlayerPrefs.GetInt ("T800SpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "6.000 $";
				finalPrice.text = "6.000 $";
				price = 6000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 9:
			if (whichSpecColor != PlayerPrefs.GetInt ("KTrabiSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "8.000 $";
				finalPrice.text = "8.000 $";
				price = 8000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		case 10:
			if (whichSpecColor != PlayerPrefs.GetInt ("DaciaSpecColor")) {
				okButton2.SetActive (false);
				buyButton2.SetActive (true);
				
				priceObj2.SetActive (true);
				priceText2.text = "20.000 $";
				finalPrice.text = "20.000 $";
				price = 20000;
			} else {
				buyButton2.SetActive (false);
				okButton2.SetActive (true);
				
				priceObj2.SetActive (false);
			}
			break;
		default:
			break;
		}
	}

	//back button for cancel
	public void backButton(){
		// Unless the colour on show was just bought, whichColor goes back to the owned colour, read
		// when the menu opened or bought since, so the Update fade returns the paint to it. The same
		// value is written back to the car's key.
		if (isColorBought == false) {
			whichColor = origiColor;
			// car was set by OpenColorMenu, so this switch writes the key of the car whose panel
			// is open.
			switch (car) {
			case 0:
				PlayerPrefs.SetInt ("VftsColor", origiColor);
				break;
			case 1:
				PlayerPrefs.SetInt ("VolgaColor", origiColor);
				break;
			case 2:
				PlayerPrefs.SetInt ("WarnyuColor", origiColor);
				break;
			case 3:
				PlayerPrefs.SetInt ("melkusColor", origiColor);
				break;
			case 4:
				PlayerPrefs.SetInt ("GombszemuColor", origiColor);
				break;
			case 5:
				PlayerPrefs.SetInt ("RapidColor", origiColor);
				break;
			case 6:
				PlayerPrefs.SetInt ("ZapiColor", origiColor);
				break;
			case 7:
				PlayerPrefs.SetInt ("ZastaColor", origiColor);
				break;
			case 8:
				PlayerPrefs.SetInt ("T800Color", origiColor);
				break;
			case 9:
				PlayerPrefs.SetInt ("KTrabiColor", origiColor);
				break;
			case 10:
				PlayerPrefs.SetInt ("DaciaColor", origiColor);
				break;
			default:
				break;
			}
		}
		// Whether or not the restore step ran, the buy button and price are hidden and the view
		// goes from colorMenu back to modifyMenu and modifieCanvas.
		buyButton.SetActive (false);
		priceObj1.SetActive (false);
		okButton.SetActive (true);
		colorMenu.SetActive (false);
		modifyMenu.SetActive (true);
		modifieCanvas.SetActive (true);

		// Cleared so the next opening of either panel starts without the purchase exception.
		isColorBought = false;
	}

	/// <summary>
	/// Mirror of backButton for the _SpecColor panel. Update does not fade the spec preview, so
	/// SetSpecColor at the end repaints the material at once from whichSpecColor, which is either
	/// the restored origiSpecColor or the value just bought.
	/// </summary>
	public void backButton2(){
		// Restores only when no purchase has happened since the last step; after a purchase,
		// whichSpecColor already equals the stored key.
		if (isColorBought == false) {
			whichSpecColor = origiSpecColor;
			switch (car) {
			case 0:
				PlayerPrefs.SetInt ("VftsSpecColor", origiSpecColor);
				break;
			case 1:
				PlayerPrefs.SetInt ("VolgaSpecColor", origiSpecColor);
				break;
			case 2:
				PlayerPrefs.SetInt ("WarnyuSpecColor", origiSpecColor);
				break;
			case 3:
				PlayerPrefs.SetInt ("melkusSpecColor", origiSpecColor);
				break;
			case 4:
				PlayerPrefs.SetInt ("GombszemuSpecColor", origiSpecColor);
				break;
			case 5:
				PlayerPrefs.SetInt ("RapidSpecColor", origiSpecColor);
				break;
			case 6:
				PlayerPrefs.SetInt ("ZapiSpecColor", origiSpecColor);
				break;
			case 7:
				PlayerPrefs.SetInt ("ZastaSpecColor", origiSpecColor);
				break;
			case 8:
				PlayerPrefs.SetInt ("T800SpecColor", origiSpecColor);
				break;
			case 9:
				PlayerPrefs.SetInt ("KTrabiSpecColor", origiSpecColor);
				break;
			case 10:
				PlayerPrefs.SetInt ("DaciaSpecColor", origiSpecColor);
				break;
			default:
				break;
			}
		}

		buyButton2.SetActive (false);
		okButton2.SetActive (true);
		priceObj2.SetActive (false);
		colorMenu2.SetActive (false);
		modifyMenu.SetActive (true);
		modifieCanvas.SetActive (true);

		// Must come after the restore above; called earlier, it would repaint the preview instead
		// of the owned value.
		SetSpecColor ();
		isColorBought = false;
	}

	/// <summary>
	/// Closes the base panel without touching whichColor, origiColor or PlayerPrefs. OkOrBuyButton
	/// shows okButton only when whichColor equals the stored key, so the colour kept is the owned
	/// one.
	/// </summary>
	public void okColor(){
		colorMenu.SetActive (false);
		modifyMenu.SetActive (true);
		modifieCanvas.SetActive (true);

		isColorBought = false;
	}

	/// <summary>
	/// Same for the _SpecColor panel; the material already shows whichSpecColor, because
	/// SetSpecColor ran on every step.
	/// </summary>
	public void okSpecColor(){
		colorMenu2.SetActive (false);
		modifyMenu.SetActive (true);
		modifieCanvas.SetActive (true);

		isColorBought = false;
	}

	//when you click a color you will be prompted to buy canvas
	public void buyColor(){
		// Marks the base path for buyColorFinal and notBuyColor, hides the panels, money and side
		// views, and shows the prompt over blurredCam. Setting Time.timeScale to 0 makes
		// Time.deltaTime 0, so the Update fade pauses until a later call sets the scale back to 1.
		isColor1 = true;
		sideImage.SetActive (false);
		sideImage2.SetActive (false);
		sideBlurredCam.SetActive (false);
		
		// colorMenu2 is hidden as well, but on this path buyColorFinal and notBuyColor reopen only
		// colorMenu.
		colorMenu.SetActive (false);
		colorMenu2.SetActive (false);
		
		money1.SetActive (false);
		money2.SetActive (false);
		
		blurredCam.SetActive (true);
		buyColorMenu.SetActive (true);
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Same as buyColor with isColor1 set to false; it hides only colorMenu2 and leaves colorMenu's
	/// state unchanged.
	/// </summary>
	public void buySpecColor(){
		isColor1 = false;
		sideImage.SetActive (false);
		sideImage2.SetActive (false);
		sideBlurredCam.SetActive (false);
		
		colorMenu2.SetActive (false);
		
		money1.SetActive (false);
		money2.SetActive (false);
		
		blurredCam.SetActive (true);
		buyColorMenu.SetActive (true);
		Time.timeScale = 0f;
	}

	//when you click buy if you have enough money you have that color and you will be not prompted again
	public void buyColorFinal(){
		// Reads the balance fresh from mainMoney and compares it with price, the value the last
		// OkOrBuyButton or OkOrBuyButton2 call stored. Example: a balance of 5000 against a price
		// of 4000 passes and leaves 1000, shown as "1000 $"; a balance of 3999 fails, and only
		// notEnoughMoney appears, with time still paused.
		money = PlayerPrefs.GetInt ("mainMoney");

		if (isColor1 == true) {
			// The check allows an exact match: 4000 against a price of 4000 buys the colour and
			// leaves 0.
			if (money >= price) {
				// The new index is stored under the car's key before the balance changes. From
				// then on, OkOrBuyButton, OpenColorMenu and Start treat it as owned.
				switch (car) {
				case 0:
					PlayerPrefs.SetInt ("VftsColor", whichColor);
					break;
				case 1:
					PlayerPrefs.SetInt ("VolgaColor", whichColor);
					break;
				case 2:
					PlayerPrefs.SetInt ("WarnyuColor", whichColor);
					break;
				case 3:
					PlayerPrefs.SetInt ("melkusColor", whichColor);
					break;
				case 4:
					PlayerPrefs.SetInt ("GombszemuColor", whichColor);
					break;
				case 5:
					PlayerPrefs.SetInt ("RapidColor", whichColor);
					break;
				case 6:
					PlayerPrefs.SetInt ("ZapiColor", whichColor);
					break;
				case 7:
					PlayerPrefs.SetInt ("ZastaColor", whichColor);
					break;
				case 8:
					PlayerPrefs.SetInt ("T800Color", whichColor);
					break;
				case 9:
					PlayerPrefs.SetInt ("KTrabiColor", whichColor);
					break;
				case 10:
					PlayerPrefs.SetInt ("DaciaColor", whichColor);
					break;
				default:
					break;
				}

				// Because money >= price was checked and every price written is positive, the
				// result is not below 0.
				money = money - price;

				// The format "0" prints the integer with no group separator, unlike the fixed
				// price strings, so 12500 shows as "12500 $".
				moneyString = money.ToString ("0");
				moneyText.text = moneyString + " $";
				moneyText2.text = moneyString + " $";

				// Both PlayerPrefs writes happen only on this branch, so a failed check leaves the
				// key and the balance unchanged.
				PlayerPrefs.SetInt ("mainMoney", money);

				blurredCam.SetActive (false);
				buyColorMenu.SetActive (false);
				
				money2.SetActive (true);
				colorMenu.SetActive (true);
				sideImage2.SetActive (true);
				
				// The side camera returns only when the stored float graphLevel is exactly 2; any
				// other value, including a missing key read as 0, keeps it hidden.
				if (PlayerPrefs.GetFloat ("graphLevel") == 2) {
					sideBlurredCam.SetActive (true);
				} else {
					sideBlurredCam.SetActive (false);
				}

				// The bought colour is now the one backButton restores. While it is still on show,
				// the flag makes backButton skip its restore step. OkOrBuyButton then sees the new
				// stored value as the owned one and shows the ok button.
				origiColor = whichColor;
				isColorBought = true;
				OkOrBuyButton ();

				// Scaled time resumes here, so the Update fade toward whichColor continues from
				// where the pause stopped it.
				Time.timeScale = 1f;
			} else {
				// On this branch the prompt, blurredCam and the time scale of 0 all stay as they
				// are; the player leaves through notBuyColor or BuyCoins.
				notEnoughMoney.SetActive (true);
			}
		} else {
			// The _SpecColor branch follows the same steps using whichSpecColor, the SpecColor
			// key, colorMenu2 and OkOrBuyButton2.
			if (money >= price) {
				switch (car) {
				case 0:
					PlayerPrefs.SetInt ("VftsSpecColor", whichSpecColor);
					break;
				case 1:
					PlayerPrefs.SetInt ("VolgaSpecColor", whichSpecColor);
					break;
				case 2:
					PlayerPrefs.SetInt ("WarnyuSpecColor", whichSpecColor);
					break;
				case 3:
					PlayerPrefs.SetInt ("melkusSpecColor", whichSpecColor);
					break;
				case 4:
					PlayerPrefs.SetInt ("GombszemuSpecColor", whichSpecColor);
					break;
				case 5:
					PlayerPrefs.SetInt ("RapidSpecColor", whichSpecColor);
					break;
				case 6:
					PlayerPrefs.SetInt ("ZapiSpecColor", whichSpecColor);
					break;
				case 7:
					PlayerPrefs.SetInt ("ZastaSpecColor", whichSpecColor);
					break;
				case 8:
					PlayerPrefs.SetInt ("T800SpecColor", whichSpecColor);
					break;
				case 9:
					PlayerPrefs.SetInt ("KTrabiSpecColor", whichSpecColor);
					break;
				case 10:
					PlayerPrefs.SetInt ("DaciaSpecColor", whichSpecColor);
					break;
				default:
					break;
				}

				money = money - price;
				
				moneyString = money.ToString ("0");
				moneyText.text = moneyString + " $";
				moneyText2.text = moneyString + " $";

				PlayerPrefs.SetInt ("mainMoney", money);

				blurredCam.SetActive (false);
				buyColorMenu.SetActive (false);
				
				money2.SetActive (true);
				colorMenu2.SetActive (true);
				sideImage2.SetActive (true);
				
				if (PlayerPrefs.GetFloat ("graphLevel") == 2) {
					sideBlurredCam.SetActive (true);
				} else {
					sideBlurredCam.SetActive (false);
				}

				// Makes the bought value the one backButton2 restores; with the stored key now
				// equal to whichSpecColor, OkOrBuyButton2 shows okButton2.
				origiSpecColor = whichSpecColor;
				isColorBought = true;
				OkOrBuyButton2 ();

				Time.timeScale = 1f;
			} else {
				notEnoughMoney.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Closes the prompt without buying and reopens the panel chosen by isColor1. whichColor or
	/// whichSpecColor keeps the previewed value and the buy button stays active, so the player can
	/// still buy or press back to restore the owned colour. It also hides notEnoughMoney, so it is
	/// the way out after a failed check.
	/// </summary>
	public void notBuyColor(){
		if(isColor1 == true){
			notEnoughMoney.SetActive (false);
			blurredCam.SetActive (false);
			buyColorMenu.SetActive (false);
			
			money2.SetActive (true);
			colorMenu.SetActive (true);
			sideImage2.SetActive (true);
			
			if (PlayerPrefs.GetFloat ("graphLevel") == 2) {
				sideBlurredCam.SetActive (true);
			} else {
				sideBlurredCam.SetActive (false);
			}
			
			// Restoring the time scale lets the base preview fade carry on.
			Time.timeScale = 1f;
		}else{
			notEnoughMoney.SetActive (false);
			blurredCam.SetActive (false);
			buyColorMenu.SetActive (false);
			
			money2.SetActive (true);
			colorMenu2.SetActive (true);
			sideImage2.SetActive (true);
			
			if (PlayerPrefs.GetFloat ("graphLevel") == 2) {
				sideBlurredCam.SetActive (true);
			} else {
				sideBlurredCam.SetActive (false);
			}
			
			Time.timeScale = 1f;
		}
	}

	//IAP
	public void BuyCoins(){
		// Replaces the prompt and notEnoughMoney with BuyCoinsMenu and stores 3 under tuningOrCar.
		// Time.timeScale is not reset here, so it stays at 0 from buyColor or buySpecColor.
		notEnoughMoney.SetActive (false);
		buyColorMenu.SetActive (false);
		BuyCoinsMenu.SetActive (true);
		PlayerPrefs.SetInt ("tuningOrCar", 3);
	}
}
