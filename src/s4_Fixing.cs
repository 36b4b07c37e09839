/*
 * Runs one repeated assembly round as a chain of iTween tweens, where each tween names the next
 * private method through "oncomplete" and sets this object as "oncompletetarget". Control
 * therefore passes from tween to tween rather than through direct calls. A round slides in a
 * cutting board, lays six glue spots, places a paper board, works two buttons that swing a needle
 * and press the board, then sends the board away and resets. The public methods onTable,
 * onTableGlue and paperPlaced are not called within this class. GameManager.Instance.sceneRepeat
 * counts rounds across resets, and cutingBoard is the shared flag that onTable reads.
 */
using UnityEngine;

public class s4_Fixing : MonoBehaviour
{
	
	/// <summary>
	/// Number of glue passes started this round: Start zeroes it, dragGlueBottle raises it, and
	/// onTableGlue reads it to pick the spot and the "glue" object to grow.
	/// </summary>
	private int glueOnBoard;
	
	void Start ()
	{
		// Each entry counts one more round; if the counter is 0 on first entry, rounds run at 1, 2
		// and 3, and the fourth call (value 4) takes the ending branch.
		GameManager.Instance.sceneRepeat++;
		if (GameManager.Instance.sceneRepeat > 3)
		{
			Debug.Log ("scene end");
			// In the ending branch the "next" object bounces into view and only gets ButtonEffect
			// after its tween finishes, through btnEffect.
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", -1.13f, "y", -1.95f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "btnEffect", "oncompletetarget", gameObject));
			GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Spiral1").GetComponent<ParticleSystem> ().Play ();
		} else
		{
			// The board's arrival tween hands control to dragBoard, so the board cannot be dragged
			// while it is still moving in.
			iTween.MoveTo (GameObject.Find ("cuttingboard"), iTween.Hash ("x", -7.07f, "y", -2.14f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "dragBoard", "oncompletetarget", gameObject));
			GameObject.Find ("stand1").GetComponent<tk2dSpriteAnimator> ().Play ();
			// Both machine buttons stay off until shwBtns turns btn1 back on late in the round.
			for (int i = 1; i <= 2; i++) {
				GameObject.Find ("btn" + i).GetComponent<tk2dButton> ().enabled = false;
			}
			// Cleared here and set only by dragBoard in this class; onTable uses the flag to
			// choose between starting the glue step and sending the board away.
			GameManager.Instance.cutingBoard = false;
			glueOnBoard = 0;
		}
	}
	
	/// <summary>
	/// Stops the stand animation that Start began, adds the drag component and shows arrw1 by
	/// setting its alpha to 1.
	/// </summary>
	void dragBoard ()
	{
		GameObject.Find ("stand1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("cuttingboard").AddComponent<s4_drag> ();
		GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameManager.Instance.cutingBoard = true;
	}
	
	/// <summary>
	/// When the flag is set, the camera pans to the glue area and glueBottle starts; when it is
	/// clear, the board bounces off to the right and boardOut finishes the round.
	/// </summary>
	public void onTable ()
	{
		if (GameManager.Instance.cutingBoard)
		{
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -0.98f, "y", 0f, "delay", 0.5f, "islocal", true, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "glueBottle", "oncompletetarget", gameObject));
		} else
		{
			iTween.MoveTo (GameObject.Find ("cuttingboard"), iTween.Hash ("x", 7.05f, "y", -2.1f, "delay", 0.5f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "boardOut", "oncompletetarget", gameObject));
		}
	}

	void glueBottle ()
	{
		iTween.MoveTo (GameObject.Find ("gluebottle"), iTween.Hash ("x", -3.15f, "y", -1.57f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "dragGlueBottle", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Runs each time the bottle lands, so the count goes 1 to 6 and each value arms a fresh drag.
	/// After the sixth spot the next landing makes it 7, so the bottle leaves to x -12 and camRepos
	/// follows.
	/// </summary>
	void dragGlueBottle ()
	{
		glueOnBoard++;
		if (glueOnBoard > 6)
		{
			iTween.MoveTo (GameObject.Find ("gluebottle"), iTween.Hash ("x", -12f, "y", -1.57f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "camRepos", "oncompletetarget", gameObject));
		} else
		{
			GameObject.Find ("gluebottle").AddComponent<s4_drag> ();
			GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Snaps the dragged bottle to one of six fixed spots: y -1.52 for passes 1 to 3 and y -2.02
	/// for passes 4 to 6. A count outside 1 to 6 skips the snap and the effects.
	/// </summary>
	public void onTableGlue (GameObject glueBottle)
	{
		if (glueOnBoard == 1)
		{
			glueBottle.transform.localPosition = new Vector3 (-2.43f, -1.52f);
			
			GameObject.Find ("gluep").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("gluebottle").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if (glueOnBoard == 2)
		{
			glueBottle.transform.localPosition = new Vector3 (-1.08f, -1.52f);
			
			GameObject.Find ("gluep").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("gluebottle").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if (glueOnBoard == 3)
		{
			glueBottle.transform.localPosition = new Vector3 (0.3f, -1.52f);
			
			GameObject.Find ("gluep").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("gluebottle").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if (glueOnBoard == 4)
		{
			glueBottle.transform.localPosition = new Vector3 (-2.66f, -2.02f);
			
			GameObject.Find ("gluep").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("gluebottle").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if (glueOnBoard == 5)
		{
			glueBottle.transform.localPosition = new Vector3 (-1.13f, -2.02f);
			
			GameObject.Find ("gluep").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("gluebottle").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if (glueOnBoard == 6)
		{
			glueBottle.transform.localPosition = new Vector3 (0.66f, -2.02f);
			
			GameObject.Find ("gluep").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("gluebottle").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		
		// Grows the matching "glue" object from the scale 0 that reLoad sets (pass 3 targets
		// "glue3"), and its completion reaches reposGlue.
		iTween.ScaleTo (GameObject.Find ("glue" + glueOnBoard), iTween.Hash ("x", 1f, "y", 1f, "islocal", true, "delay", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "reposGlue", "oncompletetarget", gameObject));
			
	}
	
	/// <summary>
	/// Calling glueBottle again brings the bottle back, which forms the loop glueBottle,
	/// dragGlueBottle, onTableGlue, reposGlue until the count passes 6.
	/// </summary>
	void reposGlue ()
	{
		GameObject.Find ("gluesound").GetComponent<AudioSource> ().Play ();	
		glueBottle ();
	}
	
	void camRepos ()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.8f, "y", 0f, "delay", 0.5f, "islocal", true, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "paperBoard", "oncompletetarget", gameObject));
	}
	
	void paperBoard ()
	{
		iTween.MoveTo (GameObject.Find ("paperboard"), iTween.Hash ("x", -7.07f, "y", -2.14f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "dragPaperBoard", "oncompletetarget", gameObject));
		
		GameObject.Find ("stand1").GetComponent<tk2dSpriteAnimator> ().Play ();
	}
	
	void dragPaperBoard ()
	{
		GameObject.Find ("stand1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		
		GameObject.Find ("paperboard").AddComponent<s4_drag> ();
		GameObject.Find ("arrw1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	/// <summary>
	/// Settles the dropped paper board at a fixed spot after a 0.5 s delay, then camMovesAgain pans
	/// to the machine and shwBtns enables btn1.
	/// </summary>
	public void paperPlaced (GameObject paperBoard)
	{
		iTween.MoveTo (paperBoard, iTween.Hash ("x", -0.02f, "y", 0.23f, "islocal", true, "delay", 0.5f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "camMovesAgain", "oncompletetarget", gameObject));
	}
	
	void camMovesAgain ()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -0.98f, "y", 0f, "delay", 0.5f, "islocal", true, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "shwBtns", "oncompletetarget", gameObject));
	}
	
	void shwBtns ()
	{
		GameObject.Find ("btn1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("arrw5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Step 1 moves the active button and arrow from btn1/arrw5 to btn2/arrw6, so the buttons must
	/// be pressed in order. Step 2 turns the needle to -90 degrees, and machinePress runs when the
	/// turn ends. Other values of num do nothing.
	/// </summary>
	void Btns (int num)
	{
		if (num == 1)
		{
			GameObject.Find ("btn" + num).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("arrw5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("btn" + 2).GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("arrw6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			
			GameObject.Find ("btn1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("btn1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("on"));
			
		}

		if (num == 2)
		{
			GameObject.Find ("btn" + num).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("arrw6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			
			GameObject.Find ("btn2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("btn2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("button-on"));
						
			iTween.RotateTo (GameObject.Find ("needle"), iTween.Hash ("z", -90f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "machinePress", "oncompletetarget", gameObject));
		}
	}
	
	
	void machinePress ()
	{
		// Only this tween carries a completion callback, so machineRepos does not wait for the
		// paper board's own shift, which starts 0.8 s later.
		iTween.MoveTo (GameObject.Find ("front"), iTween.Hash ("x", 0f, "y", -1.51f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "machineRepos", "oncompletetarget", gameObject));	
		
		iTween.MoveTo (GameObject.Find ("paperboard"), iTween.Hash ("x", -0.03f, "y", 0.04f, "delay", 0.8f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
	}
	
	void machineRepos ()
	{
		iTween.MoveTo (GameObject.Find ("front"), iTween.Hash ("x", 0f, "y", -0.44f, "islocal", true, "delay", 0.2f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "camMoves2", "oncompletetarget", gameObject));
	}
	
	void camMoves2 ()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 2.17f, "y", 0f, "islocal", true, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "dragBoardAgain", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// The second drag of the cutting board; cutingBoard is not changed here, so onTable branches
	/// on whatever value the flag holds at that moment.
	/// </summary>
	void dragBoardAgain ()
	{
		GameObject.Find ("cuttingboard").AddComponent<s4_drag> ();
		GameObject.Find ("arrw4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	/// <summary>
	/// The board leaves to x 12 while the stand, particles and sound play, and readyBoard runs once
	/// the board is gone.
	/// </summary>
	void boardOut ()
	{
		iTween.MoveTo (GameObject.Find ("cuttingboard"), iTween.Hash ("x", 12f, "y", -2.14f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "readyBoard", "oncompletetarget", gameObject));
		
		GameObject.Find ("stand2").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("Charge1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("excellent").GetComponent<AudioSource> ().Play ();
	}

	void readyBoard ()
	{
		GameObject.Find ("stand2").GetComponent<tk2dSpriteAnimator> ().Stop ();
		
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.8f, "y", 0f, "islocal", true, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "reLoad", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Restores every object the round moved before Start runs again: both boards go back off to
	/// the left and the button sprites return to their off images.
	/// </summary>
	void reLoad ()
	{
		GameObject.Find ("cuttingboard").transform.localPosition = new Vector2 (-13.41f, -2.14f);
		// The paper board is re-parented under the object named "s4_Fixing" before its local
		// position is set, so that position is taken relative to that object.
		GameObject.Find ("paperboard").transform.parent = GameObject.Find ("s4_Fixing").transform;
		GameObject.Find ("paperboard").transform.localPosition = new Vector2 (-12.89f, -2.11f);
		// Sets the world rotation, unlike the local rotation that Btns tweens.
		GameObject.Find ("needle").transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		
		for (int i = 1; i <= 6; i++) {
			// Scale 0 hides all six glue spots so onTableGlue can grow them again from nothing.
			GameObject.Find ("glue" + i).transform.localScale = new Vector3 (0f, 0f, 0f);
		}
		
		GameObject.Find ("btn2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("btn2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("button-off"));
		GameObject.Find ("btn1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("btn1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("off"));
		
		// Calling Start directly reruns the round setup, including the counter increment that can
		// end the scene.
		Start ();
			
	}
	
	void btnEffect ()
	{
		GameObject.Find ("next").AddComponent<ButtonEffect> ();
	}
	
	void next ()
	{
		// Clears the round counter before loading build index 5.
		GameManager.Instance.sceneRepeat = 0;
		Application.LoadLevel (5);
	}
	
	void Update ()
	{
		// Set on every frame, so any other orientation is reverted to LandscapeLeft.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

}
