using UnityEngine;

public class UiLanvetecScript : MonoBehaviour {
	
	string _bannerAdUnitId = "YOUR_BANNER_AD_UNIT_ID";
	
    // Use this for initialization
    void Start () {
		
		// The banner is created once, when this object starts, and is anchored at the bottom
		// centre of the screen.
		AdmofiAndroid.createBanner(_bannerAdUnitId, AdmofiAdPlacement.BottomCenter);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
