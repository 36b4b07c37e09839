/*
 * Plays a driving cutscene in which obj crosses the screen with spinning tires, then the truck is
 * parented to the camera so both travel together, and finally the next button appears. Each step
 * starts from the oncomplete callback of the previous tween, and Start also prepares the
 * interstitial ad.
 */
using UnityEngine;

public class s2_Truck : MonoBehaviour {
			
			float speed;
 			public GameObject Truck;
			
			void Start () {
			speed = 0f;
			iTween.MoveTo(GameObject.Find("obj"),iTween.Hash("x",-5.19f,"y",0.31f,"time",5, "easetype",iTween.EaseType.linear,"oncomplete","moveCam","oncompletetarget",gameObject));
			for (int i=1;i<=2;i++) { //TIRE
			iTween.RotateTo(GameObject.Find("tire" + i), iTween.Hash("z", -1080,"loopType",iTween.LoopType.loop, "time",5, "easeType",iTween.EaseType.linear));
			}
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play(); //SOUND
			TsAdsManager.InitializeAdmobInterstitial();
			}
			
			void moveCam () { //MOVE CAMERA ANM
			// Parenting the truck to the camera keeps it fixed on screen while the camera pans.
			GameObject.Find("truck").transform.parent = GameObject.Find("tk2dCamera").transform;
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.8f,"y",0,"time",6, "easetype",iTween.EaseType.linear,"oncomplete","stopTruck","oncompletetarget",gameObject));
			// The tires get a fresh looping spin for the 6 s camera move, and stopTruck stops
			// them.
			for (int i=1;i<=2;i++) { //TIRE
			iTween.RotateTo(GameObject.Find("tire" + i), iTween.Hash("z", -1080,"loopType",iTween.LoopType.loop, "time",5, "easeType",iTween.EaseType.linear));
			}
			}
			
			void stopTruck () { //STOP TRUCK
			GameObject.Find("trucksound").GetComponent<AudioSource>().Stop(); //SOUND
			for (int i=1;i<=2;i++) { //TIRE
			iTween.Stop(GameObject.Find("tire" + i));
			}
			// The next button slides in and only then receives ButtonEffect through btnEffect.
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.14f,"y",-2.06f,"islocal",true, "time",1, "easetype",iTween.EaseType.easeOutBounce,"oncomplete","btnEffect","oncompletetarget",gameObject));
			GameObject.Find("Charge1").GetComponent<ParticleSystem>().Play(); //PARTICLE
			GameObject.Find("tasksound").GetComponent<AudioSource>().Play(); //SOUND
			
			}
			
			void btnEffect() { //BTN EFFECT
			GameObject.Find("next").AddComponent<ButtonEffect>();
			}
			
			void next() { //3RD SCENE = LOADING TRUCK
			Application.LoadLevel(3);
			}
			
			void Update()
			{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
			}
			
}
