/*
 * Runs a repeated round in which a paper board slides in and is dragged into place, then a spray
 * bottle is dragged and tilted to glue it. Next a roller is pressed twice, and the board is
 * dragged again and sent away. Steps advance through iTween "oncomplete" callbacks on this object
 * plus one tk2dSpriteAnimator AnimationCompleted callback, while paperPlaced and bottleSprays are
 * public and not called within this class. One tk2dButton serves both roller presses because its
 * TouchDown method name is switched between "Btn" and "Btn2". GameManager.Instance.sceneRepeat
 * counts rounds, and rectCheck is the flag that paperPlaced reads.
 */
using UnityEngine;
using TapsellUnitySdk.Models;
using TapsellUnitySdk.Widgets;

public class s5_BoardPaper : MonoBehaviour
{
	
	void Start ()
	{
		// With the counter at 0 on first entry, rounds run at 1, 2 and 3; at 4 the ending branch
		// also calls TsAdsManager.ShowUnityAd.
		GameManager.Instance.sceneRepeat++;
		if (GameManager.Instance.sceneRepeat > 3)
		{
			Debug.Log ("scene end");
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", -1.13f, "y", -2.32f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "btnEffect", "oncompletetarget", gameObject));
			GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Spiral1").GetComponent<ParticleSystem> ().Play ();
			TsAdsManager.ShowUnityAd ();
		}
		else
		{
			iTween.MoveTo (GameObject.Find ("paperboard"), iTween.Hash ("x", -7.07f, "y", -2.14f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "dragBoard", "oncompletetarget", gameObject));
			GameObject.Find ("stand1").GetComponent<tk2dSpriteAnimator> ().Play ();
			
			// The roller stays off until shwArrw turns it on after the glue step.
			GameObject.Find ("roller").GetComponent<tk2dButton> ().enabled = false;
			GameManager.Instance.rectCheck = false;
		}
		
		
	}
	
	void dragBoard ()
	{
		GameObject.Find ("stand1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("paperboard").AddComponent<s5_drag> ();
		// Set only after the board has arrived; Start clears it, so it marks whether the round's
		// first drag has been enabled.
		GameManager.Instance.rectCheck = true;
	}
	
	
	/// <summary>
	/// When rectCheck is set, the board settles at the gluing spot and camMoves follows; otherwise
	/// it bounces off to the right and ludoOut ends the round.
	/// </summary>
	public void paperPlaced (GameObject obj)
	{
		if (GameManager.Instance.rectCheck)
		{
			iTween.MoveTo (obj, iTween.Hash ("x", -0.15f, "y", -2.46f, "delay", 0.3f, "islocal", true, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "camMoves", "oncompletetarget", gameObject));
		} else
		{
			iTween.MoveTo (obj, iTween.Hash ("x", 7.01f, "y", -1.99f, "delay", 0.3f, "islocal", true, "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "ludoOut", "oncompletetarget", gameObject));
		}
	}
	
	void camMoves ()
	{
		GameObject.Find ("Liberate1").GetComponent<ParticleSystem> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -0.35f, "y", 0f, "delay", 0.5f, "islocal", true, "time", 1.2f, "easetype", iTween.EaseType.linear, "oncomplete", "bottleDrops", "oncompletetarget", gameObject));
	}
	
	void bottleDrops ()
	{
		iTween.MoveTo (GameObject.Find ("bottle"), iTween.Hash ("x", -3.58f, "y", -1.51f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "dragBottle", "oncompletetarget", gameObject));
	}
	
	void dragBottle ()
	{
		GameObject.Find ("bottle").AddComponent<s5_drag> ();
		GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	public void bottleSprays (GameObject bottle)
	{
		// The bottle is passed as "oncompleteparams", so glueBoard receives the same object and
		// can rotate it back to 0 after spraying.
		iTween.RotateTo (bottle, iTween.Hash ("z", 58.24f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "glueBoard", "oncompleteparams", bottle, "oncompletetarget", gameObject));
	}
	
	void glueBoard (GameObject obj)
	{
		GameObject.Find ("gluep").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bottle").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		iTween.RotateTo (obj, iTween.Hash ("z", 0f, "islocal", true, "delay", 0.5f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "bottleOut", "oncompletetarget", gameObject));
	}
	
	void bottleOut ()
	{
		iTween.MoveTo (GameObject.Find ("bottle"), iTween.Hash ("x", -12f, "y", -1.51f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "shwArrw", "oncompletetarget", gameObject));
	}
	
	void shwArrw ()
	{
		GameObject.Find ("arrw4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		GameObject.Find ("roller").GetComponent<tk2dButton> ().enabled = true;
	}
	
	void Btn ()
	{
		GameObject.Find ("roller").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("arrw4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// The first roller press moves the roller to y -2.32, after which boardPapered swaps the
		// board sprite.
		iTween.MoveTo (GameObject.Find ("roller"), iTween.Hash ("x", 0f, "y", -2.32f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "boardPapered", "oncompletetarget", gameObject));
	}
	
	void boardPapered ()
	{
		GameObject.Find ("paperboard").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("paperboard").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("ludo"));
		GameObject.Find ("frame").GetComponent<tk2dSpriteAnimator> ().Play ();
		// Assigning with "=" replaces any earlier handler, so later rounds do not stack calls to
		// shwArrwagain; the handler runs when the frame clip finishes.
		GameObject.Find ("frame").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = shwArrwagain;
		// The roller is hidden with alpha 0 while the frame animates, and shwArrwagain shows it
		// again.
		GameObject.Find ("roller").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}
	
	void shwArrwagain (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		GameObject.Find ("Liberate1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("awesome").GetComponent<AudioSource> ().Play ();
		// Retargets the same button so the next press runs Btn2 instead of Btn; camRepos sets it
		// back to "Btn".
		GameObject.Find ("roller").GetComponent<tk2dButton> ().TouchDown = "Btn2";
		GameObject.Find ("roller").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("arrw5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("roller").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	void Btn2 ()
	{
		GameObject.Find ("roller").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("arrw5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.MoveTo (GameObject.Find ("roller"), iTween.Hash ("x", 0f, "y", -0.51f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "camMovesAgain", "oncompletetarget", gameObject));
	}
	
	void camMovesAgain ()
	{
		GameObject.Find ("excellent").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Liberate1").GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 2.29f, "y", 0f, "delay", 0.5f, "islocal", true, "time", 1.2f, "easetype", iTween.EaseType.linear, "oncomplete", "dropBoard", "oncompletetarget", gameObject));
	}
	
	void dropBoard ()
	{
		GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		// The second drag of the paper board; paperBoard's landing again goes through paperPlaced
		// and its rectCheck branch.
		GameObject.Find ("paperboard").AddComponent<s5_drag> ();
	}
	
	void ludoOut ()
	{
		GameObject.Find ("Charge1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("nicework").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("paperboard"), iTween.Hash ("x", 13f, "y", -1.99f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "camRepos", "oncompletetarget", gameObject));
		
		GameObject.Find ("stand2").GetComponent<tk2dSpriteAnimator> ().Play ();
	}
	
	/// <summary>
	/// The resets below run when the camera pan starts, not after it ends. They put the board back
	/// off to the left, restore the board and bottle sprites, and point the roller back at "Btn".
	/// reLoad runs when the pan ends.
	/// </summary>
	void camRepos ()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.8f, "y", 0f, "delay", 0.5f, "islocal", true, "time", 1.2f, "easetype", iTween.EaseType.linear, "oncomplete", "reLoad", "oncompletetarget", gameObject));
		
		GameObject.Find ("stand2").GetComponent<tk2dSpriteAnimator> ().Stop ();
		
		GameObject.Find ("paperboard").transform.localPosition = new Vector2 (-12.86f, -2.03f);
		
		GameObject.Find ("roller").GetComponent<tk2dButton> ().TouchDown = "Btn";
		GameObject.Find ("paperboard").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("paperboard").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("ludo-board"));
		GameObject.Find ("bottle").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("bottle").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("stick-spray-1"));
	}
	
	void reLoad ()
	{
		// Restarts the round only through Start, which also counts it.
		Start ();
	}
	
	void btnEffect ()
	{
		GameObject.Find ("next").AddComponent<ButtonEffect> ();
	}
	
	void next ()
	{
		// Clears the round counter before loading build index 6.
		GameManager.Instance.sceneRepeat = 0;
		Application.LoadLevel (6);
	}
	
	void Update ()
	{
		// Set on every frame, so any other orientation is reverted to LandscapeLeft.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	
}
