/*
 * Plays an animated scene in which a truck arrives, six parts are loaded one at a time against a
 * countdown, and the truck then drives off. Each step is an iTween tween whose oncomplete names
 * the next method of this script, so control runs Start, signal, truckEnters, truckStops,
 * dropClock, popUp, okBtn and Btn, then resumes from OKBtn through startCountDown. dragBlocks and
 * the countDown coroutine share loadCount, timerCounter and the Timer text. The round ends either
 * when every part is placed, which leads to the next button, or when the counter reaches zero,
 * which leads to the replay button.
 */
using UnityEngine;
using System.Collections;

public class s1_Loading : MonoBehaviour {
			
			/// <summary>
			/// Holds the number of parts still to place, plus one, because startCountDown makes the
			/// first dragBlocks call and that call uses up one count before any part is dragged.
			/// </summary>
			int loadCount; //LOAD CONTER
			int timerCounter; //TIMER
			
			public tk2dTextMesh Timer; //COUNTDOWN
			
			void Start () {
			// With 7, the call from startCountDown lowers it to 6 and arms load6. Each later
			// dragBlocks call arms load5, load4 and so on, and the call after load1 lands reaches
			// 0 and ends the round, which matches the six parts handled in the loops below.
			loadCount = 7; //PUT HERE #OF PARTS TO BE BOUND
			// Each countDown pass waits 0.3 s, then 0.8 s more if it ticks, so from 14 the zero
			// check comes at about 0.3 + 14 × 1.1 = 15.7 s after the countdown starts.
			timerCounter = 14; //PUT HERE THE TIMEFRAME IN SECONDS
			// Both buttons start disabled so they cannot be pressed before their tweens reveal
			// them.
			GameObject.Find("okbtn").GetComponent<tk2dButton>().enabled = false; //OK BUTTON FALSE
			GameObject.Find("replaybtn").GetComponent<tk2dButton>().enabled = false; //REPLAY BUTTON FALSE
			iTween.MoveTo(GameObject.Find("leftfootpath"),iTween.Hash("x",-3.61f,"y",-1.49f,"delay",0.1f, "time",0.7f, "easetype",iTween.EaseType.easeOutBounce)); //LEFT FOOTPATH TWEEN
			// Only this tween names a callback, and it is the later of the two (it ends at 1.2 s
			// against 0.8 s), so signal runs once both footpaths have landed.
			iTween.MoveTo(GameObject.Find("rightfootpath"),iTween.Hash("x",3.54f,"y",-1.43f,"delay",0.5f, "time",0.7f, "easetype",iTween.EaseType.easeOutBounce,"oncomplete","signal","oncompletetarget",gameObject)); //RIGHT FOOTPATH TWEEN
			}
			
			/// <summary>
			/// iTween sends callback names to this object as method names, so renaming any method
			/// listed in an oncomplete breaks the chain.
			/// </summary>
			void signal() {
			GameObject.Find("dropsound").GetComponent<AudioSource>().Play(); //SOUND
			iTween.MoveTo(GameObject.Find("signal"),iTween.Hash("x",3.17f,"y",0.92f, "time",0.7f, "easetype",iTween.EaseType.easeOutBounce,"oncomplete","truckEnters","oncompletetarget",gameObject)); //SIGNAL TWEEN
			}
			
			void truckEnters() { //TRUCK TWEEN
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-0.31f, "y",0.96f, "time",4, "easetype",iTween.EaseType.linear,"oncomplete","truckStops","oncompletetarget",gameObject));
			// The tires spin in loop mode, so they keep turning until truckStops stops them.
			for (int i=1;i<=2;i++) { //TIRE ROLLING
			iTween.RotateTo(GameObject.Find("tire" + i), iTween.Hash("z", -1080,"loopType",iTween.LoopType.loop, "time",4, "easeType",iTween.EaseType.linear));
			}
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play(); //SOUND
			}
			
			/// <summary>
			/// A color with alpha 1 shows a sprite and alpha 0 hides it; the door, red light, green
			/// light and arrow are all switched this way.
			/// </summary>
			void truckStops() { //WHEN TRUCK ARRIVED
			for (int i=1;i<=2;i++) { //STOP TIRE ROLLING
			iTween.Stop(GameObject.Find("tire" + i));
			}
			GameObject.Find("trucksound").GetComponent<AudioSource>().Stop(); //SOUND OFF
			GameObject.Find("redlight").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f); //RED LIGHT ON
			GameObject.Find("door").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f); //DOOR OPEN
			// Delays staggered from 0.1 to 1 s stack the parts upward one after another, and only
			// load6, the last to start, carries the callback to dropClock.
			iTween.MoveTo(GameObject.Find("load1"),iTween.Hash("x",-3.79f, "y",-0.42f, "delay",0.1f,"time", 0.7f, "easetype",iTween.EaseType.easeOutBounce)); //DROP PART 1
			iTween.MoveTo(GameObject.Find("load2"),iTween.Hash("x",-3.79f, "y",-0.3f, "delay",0.3f,"time", 0.7f, "easetype",iTween.EaseType.easeOutBounce)); //DROP PART 2
			iTween.MoveTo(GameObject.Find("load3"),iTween.Hash("x",-3.79f, "y",-0.16f, "delay",0.5f,"time", 0.7f, "easetype",iTween.EaseType.easeOutBounce)); //DROP PART 3
			iTween.MoveTo(GameObject.Find("load4"),iTween.Hash("x",-3.79f, "y",0.03f, "delay",0.7f,"time", 0.7f, "easetype",iTween.EaseType.easeOutBounce)); //DROP PART 4
			iTween.MoveTo(GameObject.Find("load5"),iTween.Hash("x",-3.79f, "y",0.16f, "delay",0.9f,"time", 0.7f, "easetype",iTween.EaseType.easeOutBounce)); //DROP PART 5
			iTween.MoveTo(GameObject.Find("load6"),iTween.Hash("x",-3.79f, "y",0.29f, "delay",1,"time", 0.7f, "easetype",iTween.EaseType.easeOutBounce,"oncomplete","dropClock","oncompletetarget",gameObject)); //DROP PART 6
			GameObject.Find("wooddrop").GetComponent<AudioSource>().Play(); //SOUND
			}
			
			void dropClock () { //DROP CLOCK
			iTween.MoveTo(GameObject.Find("clock"),iTween.Hash("x",2.5f, "y",-1.6f, "time",0.7f, "easetype",iTween.EaseType.easeOutBounce,"oncomplete","popUp","oncompletetarget",gameObject));
			}
			
			void popUp () { //VIEW MSG BOARD
			iTween.MoveTo(GameObject.Find("msgboard"),iTween.Hash("x",0, "y",0, "time",1, "easetype",iTween.EaseType.easeInOutBack,"oncomplete","okBtn","oncompletetarget",gameObject));
			}
			
			void okBtn () { //VIEW OK BTN
			iTween.ScaleTo(GameObject.Find("okbtn"),iTween.Hash("x",1, "y",1, "time",1, "easetype",iTween.EaseType.easeOutElastic,"oncomplete","Btn","oncompletetarget",gameObject));
			}
			
			/// <summary>
			/// The ok button becomes interactive only after its scale-up finishes, and OKBtn
			/// disables it again and removes the effect.
			/// </summary>
			void Btn() {
			GameObject.Find("okbtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("okbtn").AddComponent<ScaleBtnEffect>();
			}
			
			
			/// <summary>
			/// Disables and stops the ok button, starts the looping needle, and sends the message
			/// board off to the right; the countdown begins only when the board has left.
			/// </summary>
			void OKBtn () { //WHEN OK BTN IS CLICKED
			GameObject.Find("okbtn").GetComponent<tk2dButton>().enabled = false;
			Destroy(GameObject.Find("okbtn").GetComponent<ScaleBtnEffect>());
			iTween.Stop(GameObject.Find("okbtn"));
			GameObject.Find("clocksound").GetComponent<AudioSource>().Play(); //SOUND
			iTween.RotateTo(GameObject.Find("needle"), iTween.Hash("z", -1080,"time",1.5, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop)); //NEEDLE TWEEN
			iTween.MoveTo(GameObject.Find("msgboard"),iTween.Hash("x",9.11f, "y",0, "time",1, "easetype",iTween.EaseType.easeInOutBack,"oncomplete","startCountDown","oncompletetarget",gameObject));
			
			}
			
			/// <summary>
			/// The countdown and the first dragBlocks call start in the same step, so load6 is
			/// armed as the timer begins.
			/// </summary>
			void startCountDown () { //START COUTDOWN
			StartCoroutine(countDown());
			dragBlocks ();
			}
			
			void dragBlocks (){ //AFTER LOADING THE PARTS
				
				loadCount -=1; //COUNTS LOAD
				// Only the call after the last part lands reaches zero. It stops the countdown
				// with StopAllCoroutines and clears the timer, so the time-up branch can no longer
				// run.
				if (loadCount <= 0) { //IF ALL PARTS ARE FIXED THEN END
				Debug.Log ("end");
                    iTween.MoveTo(GameObject.Find("clock"), iTween.Hash("x", 2.5f, "y", -5.72f, "islocal", true, "time", 1, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "shwNext", "oncompletetarget", gameObject)); //CLOCK EXIT 
					GameObject.Find("clocksound").GetComponent<AudioSource>().Stop(); //SOUND
					StopAllCoroutines ();	
					Timer.text = string.Empty;  //CLEAR TIMER
					GameObject.Find("door").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); //CLOSE DOOR
					GameObject.Find("Charge2").GetComponent<ParticleSystem>().Stop(); //PARTICLE STOP
					iTween.Stop(GameObject.Find("needle")); //NEEDLE STOP
				}
				
				else {   
				// Each call arms the next part down by adding s1_drag, so parts are handed out one
				// at a time from load6 to load1.
				GameObject.Find("load" + loadCount).AddComponent<s1_drag>(); //ADD SCRIPT
				GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f); //ARROW
				GameObject.Find("Charge2").GetComponent<ParticleSystem>().Stop(); //PARTICLE STOP
				}
				
			}
			
			/// <summary>
			/// Slides obj to the loading spot in local coordinates, and its completion calls
			/// dragBlocks, which counts the part and arms the next one.
			/// </summary>
			public void Loading(GameObject obj) { //DRAG PART TO POSITION
			iTween.MoveTo(obj,iTween.Hash("x",-0.66f, "y",-0.13f,"islocal",true,"delay",0.5f, "time",1, "easetype",iTween.EaseType.linear,"oncomplete","dragBlocks","oncompletetarget",gameObject)); 
			}
			
			/// <summary>
			/// Each pass starts a fresh coroutine instead of looping, so StopAllCoroutines is what
			/// ends the chain.
			/// </summary>
			IEnumerator countDown () { //COUNTDOWN COROUTINE
            yield return new WaitForSeconds(0.3f);
				// When time is up, dragging and colliders are removed from all six parts so none
				// can be moved or placed afterwards, and then the game-over board is shown.
				if (timerCounter == 0) { //TIME IS UP
				Debug.Log ("Times Up!");
				iTween.Stop(GameObject.Find("needle")); //NEEDLE STOP TWEEN
				GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); //ARROW STOP
					for(int i=1;i<=6;i++) { //PARTS DRAG STOP
					Destroy (GameObject.Find("load" + i).GetComponent<s1_drag>());
					Destroy (GameObject.Find("load" + i).GetComponent<BoxCollider>());
					iTween.Stop(GameObject.Find("load" + i));
					}
				GameObject.Find("clocksound").GetComponent<AudioSource>().Stop(); //SOUND
				GameObject.Find("losesound").GetComponent<AudioSource>().Play(); //SOUND
				StopAllCoroutines(); //STOP COUNTDOWN COROUTINE
				// Reuses the message board object by swapping its sprite to the one named
				// game-over before sliding it back on screen.
				GameObject.Find("msgboard").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("msgboard").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("game-over")); //CHANG MSGBOARD = GAME OVER
				iTween.MoveTo(GameObject.Find("msgboard"),iTween.Hash("x",0,"y",0, "time",1, "easetype",iTween.EaseType.easeInOutBack,"oncomplete","replayBtn","oncompletetarget",gameObject)); //MSG BOARD VIEW
				}
				
				else
				{
					// The counter is lowered before it is shown, so the first number displayed is
					// 13 and the zero check happens on the following pass.
					timerCounter -=1;
					Timer.text = timerCounter.ToString(); //VIEW COUNTDOWN
					yield return new WaitForSeconds(0.8f);
					StartCoroutine(countDown());
				}
			}
			
			/// <summary>
			/// Reached only from the time-up branch. It strips the parts again, hides the ok button
			/// by scaling it to zero, then grows the replay button.
			/// </summary>
			void replayBtn () { //VIEW REPLAY BTN
			for(int i=1;i<=6;i++) { //PARTS SCRIPT REMOVE
			Destroy (GameObject.Find("load" + i).GetComponent<s1_drag>());
			Destroy (GameObject.Find("load" + i).GetComponent<BoxCollider>());
			}
			GameObject.Find("okbtn").transform.localScale = new Vector3(0f,0f,0f); //OK BTN SCALE = 0
			iTween.ScaleTo(GameObject.Find("replaybtn"),iTween.Hash("x",1, "y",1, "time",1, "easetype",iTween.EaseType.easeOutElastic,"oncomplete","shwreplayBtn","oncompletetarget",gameObject)); //SCALE UP REPLAY BTN
			}
			
			void shwreplayBtn () {
			GameObject.Find("replaybtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("replaybtn").AddComponent<ScaleBtnEffect>();
			}
			
			/// <summary>
			/// Disables and stops the replay button before loading scene build index 1.
			/// </summary>
			void ReplayBtn () {
			GameObject.Find("replaybtn").GetComponent<tk2dButton>().enabled = false;
			Destroy(GameObject.Find("replaybtn").GetComponent<ScaleBtnEffect>());
			iTween.Stop(GameObject.Find("replaybtn"));
			Application.LoadLevel(1);
			}
			
			/// <summary>
			/// On the win path, the red light is swapped for the green one and the truck drives off
			/// to the right with the same looping tire spin as on arrival.
			/// </summary>
			void shwNext () { //SHOW NEXT BTN
			GameObject.Find("redlight").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); //RED LIGHT OFF
			GameObject.Find("greenlight").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f); //GREEN LIGHT ON
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",7.11f, "y",0.96f, "time",4, "easetype",iTween.EaseType.linear,"oncomplete","nextBtn","oncompletetarget",gameObject));
			for (int i=1;i<=2;i++) { //WHEEL
			iTween.RotateTo(GameObject.Find("tire" + i), iTween.Hash("z", -1080,"loopType",iTween.LoopType.loop, "time",4, "easeType",iTween.EaseType.linear));
			}
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play(); //SOUND
			}
			
			void nextBtn() { //NEXT FUNCTION
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.35f, "y",-2.32f,"islocal",true, "time",1, "easetype",iTween.EaseType.easeOutBounce,"oncomplete","btnEffect","oncompletetarget",gameObject));
			for (int i=1;i<=2;i++) { //STOP ROLLING ANM
			iTween.Stop(GameObject.Find("tire" + i));
			}
			GameObject.Find("trucksound").GetComponent<AudioSource>().Stop(); //SOUND
			GameObject.Find("Charge1").GetComponent<ParticleSystem>().Play(); //PARTICLE PALY
			GameObject.Find("tasksound").GetComponent<AudioSource>().Play(); //SOUND
			// Shows the interstitial through TsAdsManager as the next button slides in.
			showad();
			}
			
			void btnEffect() {
			GameObject.Find("next").AddComponent<ButtonEffect>();
			}
			
			void next() {
			Application.LoadLevel(2); //2ND SCENE = TRUCK DRIVING
			}
			
		    public void showad()
			{
				TsAdsManager.ShowAdmobInterstitial();

			}
			/// <summary>
			/// Forces landscape-left orientation on every frame.
			/// </summary>
			void Update()
			{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
			}
			
}
