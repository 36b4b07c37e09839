/*
 * Shows the end screen: three buttons scale in 0.4 s apart, and once the last one arrives they
 * wobble in a ping-pong loop while a sound plays and TsAdsManager.ShowChartboost is called. home
 * and replay load scenes 0 and 1, and rate calls TsAdsManager.RateUs.
 */
using UnityEngine;

public class s8_Play : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash ("x",1f,"y",1f,"delay",.1f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(GameObject.Find("replay"), iTween.Hash ("x",1f,"y",1f,"delay",.5f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic));
		// Only the last button's tween carries the callback, so btnsEffect runs once, after all
		// three have grown.
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash ("x",1f,"y",1f,"delay",.9f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","btnsEffect","oncompletetarget",this.gameObject));	
	}

	void btnsEffect(){
		GameObject.Find ("tasksound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash ("x",1.05f,"y",.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("replay"), iTween.Hash ("x",1.05f,"y",.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash ("x",1.05f,"y",.95f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		TsAdsManager.ShowChartboost();
	}

	void home(){
		Application.LoadLevel(0);
	}

	void replay(){
		Application.LoadLevel(1);
	}

	void rate(){
		TsAdsManager.RateUs();
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft ;
	}
}
