using UnityEngine;

/// <summary>
/// Pulses its object with a ping-pong scale while it can be used. Callers end the pulse with
/// iTween.Stop.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.05f,"y",0.95f,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
}
