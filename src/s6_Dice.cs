/*
 * Drives a scripted scene by chaining iTween animations on objects found by name, where each
 * tween's oncomplete names the next method on this object. In the first phase a loop of Start,
 * Belt, fillMold, Btn(1), moveMold and nextMold runs once per mold, and the mold counter picks
 * which of six molds moves. When mold passes 6, the camera pans and the freezer phase begins.
 * Btn(2) opens the doors, then dragMolds and the public intoFreezer alternate, with moldFreeze
 * choosing each slot, and closing the doors starts a timed fade.
 */
using UnityEngine;
using System.Collections;

public class s6_Dice : MonoBehaviour {
	/// <summary>
	/// Index of the mold on the belt. It starts at the int default 0, so the first Start makes it
	/// 1, and a value of 7 switches to the freezer phase.
	/// </summary>
	int mold;
	/// <summary>
	/// Molds handed out for dragging. dragMolds raises it before use, so it runs 1 to 6 and picks
	/// the slot in intoFreezer.
	/// </summary>
	int moldFreeze;

	// Use this for initialization
	void Start () {
		// nextMold re-enters Start for every mold, so this zeroing repeats; the freezer phase
		// counts up from the value set on the final pass.
		moldFreeze = 0;
		// Each pass advances to the next mold: after mold 6 finishes, nextMold calls Start and
		// mold becomes 7, taking the camera branch.
		mold++; 
		if(mold>6){
			// Pans the camera after a 0.9 s delay, and freezer arms the second button only when it
			// arrives.
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.8f,"y",0f,"delay",0.9f,"islocal",true,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","freezer","oncompletetarget",this.gameObject));
			//next molds into the freezer and close the door...
		}else{
			// Drops mold N onto the belt start at x -7.9 with a bounce, and Belt runs when it
			// lands.
			iTween.MoveTo(GameObject.Find("mold"+mold),iTween.Hash("x",-7.9f,"y",-1.5f,"time",1.2f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Belt","oncompletetarget",this.gameObject)); 
			for(int i=1; i<=2; i++) GameObject.Find("btn"+i).GetComponent<tk2dButton>().enabled = false;
		}
	
	}

	/// <summary>
	/// Carries the mold to x -5.4, the fill position, while the stand animation runs.
	/// </summary>
	void Belt(){
		iTween.MoveTo(GameObject.Find("mold"+mold),iTween.Hash("x",-5.4f,"y",-1.5f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","fillMold","oncompletetarget",this.gameObject));
		GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Play();
		// Molds 5 and 6 get draw order 7 here; freezer later lifts them to 11.
		if(mold == 5) GameObject.Find("mold"+mold).GetComponent<tk2dSprite>().SortingOrder = 7;
		if(mold == 6) GameObject.Find("mold"+mold).GetComponent<tk2dSprite>().SortingOrder = 7;
	}

	void fillMold(){
		GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}

	void Btn(int num){
		if(num==1) {
			GameObject.Find ("btn"+num).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find ("plastic").GetComponent<ParticleSystem>().Play();
			GameObject.Find("btn"+num).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn"+num).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("button-on"));

			// The needle swings to -100 degrees over 1 s. nextMold snaps it back to 0 so the next
			// mold repeats the swing.
			iTween.RotateTo(GameObject.Find("needle"),iTween.Hash("z",-100f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","moveMold","oncompletetarget",this.gameObject));
		
		}
		if(num==2) {
			//door open...
			GameObject.Find ("btn"+num).GetComponent<tk2dButton>().enabled = false;

			iTween.MoveTo(GameObject.Find("door1"),iTween.Hash("x",2.44f,"y",1.08f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
			// Only door2's tween carries a callback, so dragMolds starts once, after both doors
			// open with the same delay and time.
			iTween.MoveTo(GameObject.Find("door2"),iTween.Hash("x",9.11f,"y",1.08f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","dragMolds","oncompletetarget",this.gameObject));
			GameObject.Find("btn"+num).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn"+num).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("button-on"));
			GameObject.Find ("arrw2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		}
	
	}

	/// <summary>
	/// Parks each filled mold further left, about 1.4 to 1.6 units apart, so molds 1 to 5 line up
	/// from x 2.26 down to -3.62.
	/// </summary>
	void moveMold(){
		GameObject.Find ("plastic").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("excellent").GetComponent<AudioSource>().Play();
		GameObject.Find("Liberate1").GetComponent<ParticleSystem>().Play();

		if(mold==1) iTween.MoveTo(GameObject.Find("mold"+mold),iTween.Hash("x",2.26f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","nextMold","oncompletetarget",this.gameObject));
		if(mold==2) iTween.MoveTo(GameObject.Find("mold"+mold),iTween.Hash("x",0.83f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","nextMold","oncompletetarget",this.gameObject));
		if(mold==3) iTween.MoveTo(GameObject.Find("mold"+mold),iTween.Hash("x",-0.75f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","nextMold","oncompletetarget",this.gameObject));
		if(mold==4) iTween.MoveTo(GameObject.Find("mold"+mold),iTween.Hash("x",-2.21f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","nextMold","oncompletetarget",this.gameObject));
		if(mold==5) iTween.MoveTo(GameObject.Find("mold"+mold),iTween.Hash("x",-3.62f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","nextMold","oncompletetarget",this.gameObject));
		// Mold 6 is not moved; it stays at the fill spot and the cycle ends at once.
		if(mold==6) nextMold();

	}

	/// <summary>
	/// Returns the stand, btn1 and needle to idle, then calls Start directly to feed in the next
	/// mold.
	/// </summary>
	void nextMold(){
		GameObject.Find ("stand").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("btn1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("button-off"));
		GameObject.Find ("needle").transform.localRotation = Quaternion.Euler(0,0,0);
		Start();
	}

	// second annim

	void freezer(){
		// Reached after the camera pan; it arms btn2, shows its arrow and raises molds 5 and 6 to
		// draw order 11.
		GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("arrw2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find ("mold5").GetComponent<tk2dSprite>().SortingOrder = 11;
		GameObject.Find ("mold6").GetComponent<tk2dSprite>().SortingOrder = 11;
	}


	// another draggin action.....

	// get in the freezer...

	void dragMolds(){
		moldFreeze ++;
		GameObject.Find("mold"+moldFreeze).AddComponent<s6_drag>();
		GameObject.Find("mold"+moldFreeze).AddComponent<ScaleBtnEffect>();
		GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Stop();
	}

	/// <summary>
	/// The slot depends on moldFreeze, not on which object is passed; counts outside 1 to 6 leave
	/// the mold untouched.
	/// </summary>
	public void intoFreezer(GameObject mold){
		if(moldFreeze==1) {
			mold.transform.localPosition = new Vector3(4.5f,1.6f,-1f);
			// Odd counts chain back to dragMolds for the other mold of the pair, and even counts
			// go to a belt refill.
			iTween.ScaleTo(mold,iTween.Hash("x",0.5f,"y",0.5f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","dragMolds","oncompletetarget",this.gameObject));

		} // set x y

		if(moldFreeze==2){
			mold.transform.localPosition = new Vector3(7.11f,1.6f,-1f);
			iTween.ScaleTo(mold,iTween.Hash("x",0.5f,"y",0.5f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","nextBatch1","oncompletetarget",this.gameObject));
		}

		if(moldFreeze==3){
			mold.transform.localPosition = new Vector3(4.15f,0.15f,-1f);
			iTween.ScaleTo(mold,iTween.Hash("x",0.7f,"y",0.7f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","dragMolds","oncompletetarget",this.gameObject));
		}

		if(moldFreeze==4){
			mold.transform.localPosition = new Vector3(7.42f,0.15f,-1f);
			iTween.ScaleTo(mold,iTween.Hash("x",0.7f,"y",0.7f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","nextBatch2","oncompletetarget",this.gameObject));
		}

		if(moldFreeze==5){
			mold.transform.localPosition = new Vector3(6.5f,0.08f,-1f);
			iTween.ScaleTo(mold,iTween.Hash("x",0.6f,"y",0.6f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","dragMolds","oncompletetarget",this.gameObject));
		}

		if(moldFreeze==6){
			mold.transform.localPosition = new Vector3(5.09f,0.08f,-1f);
			iTween.ScaleTo(mold,iTween.Hash("x",0.6f,"y",0.6f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","closeDoors","oncompletetarget",this.gameObject));
		}

	} 

	void nextBatch1(){
		GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Play();
		// Molds 3 and 4 slide into the spots where molds 1 and 2 were parked, x 2.26 and 0.83, and
		// are dragged from there.
		iTween.MoveTo(GameObject.Find("mold3"),iTween.Hash("x",2.26f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear));

		// Only the second tween continues the chain; both share a delay and time, so they arrive
		// together.
		iTween.MoveTo(GameObject.Find("mold4"),iTween.Hash("x",0.83f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","dragMolds","oncompletetarget",this.gameObject));
	
	}

	void nextBatch2(){
		GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo(GameObject.Find("mold5"),iTween.Hash("x",2.26f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("mold6"),iTween.Hash("x",0.83f,"y",-1.5f,"delay",0.3f,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","dragMolds","oncompletetarget",this.gameObject));
		
	}

	void closeDoors(){
		GameObject.Find("btn2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("button-off"));
		iTween.MoveTo(GameObject.Find("door1"),iTween.Hash("x",4.45f,"y",1.08f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("door2"),iTween.Hash("x",6.92f,"y",1.08f,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","barMoves","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// The bar mask and needle2 both run for 8 s, about the span of the fade in freezing.
	/// </summary>
	void barMoves(){
		iTween.MoveTo(GameObject.Find("DepthMask"),iTween.Hash("x",2.82f,"y",0.05f,"islocal",true,"time",8f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("needle2"),iTween.Hash("z",-185f,"islocal",true,"time",8f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
		StartCoroutine(freezing());
		// freezing----
	}

	/// <summary>
	/// Fades both layers in by 0.07 alpha every 0.5 s, testing only layer1. From alpha 0 this takes
	/// 15 steps (0.07 × 15 = 1.05), about 7.7 s with the start delay, so alpha ends above 1.
	/// </summary>
	IEnumerator freezing(){
		yield return new WaitForSeconds(.2f);
		while(GameObject.Find ("layer1").GetComponent<tk2dSprite>().color.a < 1){
			for(int i =1; i<=2; i++)  GameObject.Find ("layer"+i).GetComponent<tk2dSprite>().color = new Color (1,1,1,GameObject.Find ("layer"+i).GetComponent<tk2dSprite>().color.a + 0.07f);
			yield return new WaitForSeconds(.5f);
		}

		// move to next stage...;-)
		Debug.Log("next scene");

		// After the fade the next button bounces in, and btnEffect attaches its effect when it
		// arrives.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.21f,"y",-2.25f,"islocal",true,"time",.8f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","btnEffect","oncompletetarget",this.gameObject));
		GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral1").GetComponent<ParticleSystem>().Play();
		}

	void btnEffect(){
		GameObject.Find ("next").AddComponent<ButtonEffect>();
	}

	void next(){
		mold = 0;
		Application.LoadLevel(7);
	}

	// Update is called once per frame
	void Update () {
		// Forces landscape-left orientation every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft ;
	}
}
