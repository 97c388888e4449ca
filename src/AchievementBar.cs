/*
 * Draws one achievement's progress bar, fills it by value divided by maxValue, and shows the text
 * "value/maxValue". Once value reaches maxValue, it swaps that text for a checkmark. Start and
 * Update run the same steps, so edits to the public fields show up on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementBar : MonoBehaviour {
	public Image barEmpty;
	public Image barFull;
	public Text progressText;
	public GameObject checkmarkImage;
	[Range(0, 500000)] public float value = 1;
	[Range(0, 500000)] public float maxValue = 1;
	private float lastValue = 1;
	private float lastMaxValue = 1;
	private float calculatedValue = 1;

	// Use this for initialization
	void Start () {
		calculatedValue = value / maxValue;
		lastValue = value;
		lastMaxValue = maxValue;
		barFull.fillAmount = calculatedValue;
		setupBarSprites ();
		updateTextValues ();
		checkAchievementAccomplished ();
	}
	
	// Update is called once per frame
	void Update () {
		// A value of 5000 over a maxValue of 10000 gives 0.5, a half-filled bar.
		calculatedValue = value / maxValue;
		barFull.fillAmount = calculatedValue;
		lastValue = value;
		lastMaxValue = maxValue;
		setupBarSprites ();
		updateTextValues ();
		checkAchievementAccomplished ();
	}

	void updateTextValues () {
		// "n0" rounds to whole numbers with group separators, so 12345.6 shows as 12,346 under an
		// English culture.
		progressText.text = value.ToString ("n0") + "/" + (maxValue).ToString ("n0");
	}

	void checkAchievementAccomplished () {
		// Reaching exactly maxValue counts as accomplished.
		if (value >= maxValue) {
			checkmarkImage.SetActive (true);
			progressText.gameObject.SetActive (false);
		} else {
			checkmarkImage.SetActive (false);
			progressText.gameObject.SetActive (true);
		}
	}

	void setupBarSprites () {
		barEmpty.sprite = Resources.Load<Sprite> ("Sprites/Bars/progress_bg");
		barFull.sprite = Resources.Load<Sprite> ("Sprites/Bars/achievement-full");
	}
}
