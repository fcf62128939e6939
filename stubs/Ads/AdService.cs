// Stand-in for the ad service, which is not rebuilt: it receives the "showAd" message on
// "Persistant" and only says that an ad was asked for.
using UnityEngine;

public class AdService : MonoBehaviour
{
	void showAd() { Debug.Log("ad service stand-in: an ad was asked for"); }
}
