/*
 * Runs a step-by-step crafting scene by chaining iTween animations: each tween names the next
 * method in "oncomplete", and the public methods restart the chain when called from outside with
 * the dragged object. Three wood rounds run first: place the wood, spin the button, use tool1, cut
 * with tool2, make six presses with tool3, use tool4, then drag the board out. Three paper rounds
 * follow, and they use only tool2. Progress is held in the shared GameManager counters woodCount,
 * toolCount and paperCount plus the local circles count. Each stage relies on the values the
 * previous stage left, so the calls must come in this order.
 */
using UnityEngine;
using UnityEngine.UI;

public class s3_Shape : MonoBehaviour {
	
	/// <summary>
	/// Counts tool3 presses within one wood round: values 1 to 6 choose the press spot in tool3,
	/// and 7 or more hands over to tool4. stopFinishing sets it back to 0.
	/// </summary>
	int circles;
	GameObject thirdTool;
	/// <summary>
	/// Holds the object passed to tool4 so that stopFinishing, run 3 seconds later by Invoke, can
	/// act on it.
	/// </summary>
	GameObject toolFour;
	/// <summary>
	/// One-shot guard so dragWoodBoard attaches s3_drag to the cutting board only once per round;
	/// reposBoard sets it back to true.
	/// </summary>
	bool checkWoodBoard;

	/// <summary>
	/// Resets the shared counters and pops the four tools in with elastic scale-ups staggered by
	/// 0.2 s. Only tool4's tween, with a 0.7 s delay, has an oncomplete, so shwArrw runs once after
	/// the intro. paperCount starts at 1 because nextPpr increments it after each paper.
	/// </summary>
	void Start () 
	{
		circles = 0;
		thirdTool = null;
		checkWoodBoard = true;
		GameManager.Instance.toolCount = 0;
		GameManager.Instance.woodCount = 0;
		GameManager.Instance.tool1Collide = 0;
		GameManager.Instance.woodChange = 0;
		GameManager.Instance.paperCount = 1;
		// The button stays off until tool() enables it.
		GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find ("tool1"),iTween.Hash("x", 1f,"y",1f, "delay", .1f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find ("tool2"),iTween.Hash("x", 1f,"y",1f, "delay", .3f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find ("tool3"),iTween.Hash("x", 1f,"y",1f, "delay", .5f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		// iTween delivers oncomplete by sending the named message to oncompletetarget, so every
		// method name in these strings must match a method here exactly or the chain stops.
		iTween.ScaleTo(GameObject.Find ("tool4"),iTween.Hash("x", 1f,"y",1f, "delay", .7f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic,"oncomplete", "shwArrw", "oncompletetarget", this.gameObject));

		// Stays true through the wood rounds; tool2 reads it to choose the tool2Pos chain over the
		// moveWaste paper chain.
		GameManager.Instance.tool2Check = true;
	}

	/// <summary>
	/// Starts a round. Both counters go up first: woodCount is 0 after Start, so the first call
	/// offers wood1. reposBoard calls this again after each round, giving wood2 and wood3, and the
	/// fourth call (woodCount 4) switches to the paper phase with paper1. reposBoard zeroes
	/// toolCount before each call, so it is 1 here.
	/// </summary>
	void shwArrw()
	{
		GameManager.Instance.woodCount ++;
		GameManager.Instance.toolCount ++;
		GameObject.Find ("letsplay").GetComponent<AudioSource>().Play();

		if(GameManager.Instance.woodCount >3)
		{
			// From here on, tool2 follows the paper chain through moveWaste.
			GameManager.Instance.tool2Check = false;
			GameObject.Find ("arrw1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find ("paper"+GameManager.Instance.paperCount).AddComponent<s3_drag>();
		}
		else
		{
			GameObject.Find ("arrw1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find ("wood"+GameManager.Instance.woodCount).AddComponent<s3_drag>();
		}
	}

	/// <summary>
	/// Finds the wood by woodCount, not by the passed object, and switches it to the thin sprite.
	/// It then makes tool{toolCount}, which is tool1 after shwArrw, draggable with a looping squash
	/// pulse.
	/// </summary>
	public void placed(GameObject wood)
	{
		GameObject.Find ("wood"+GameManager.Instance.woodCount).GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("wood"+GameManager.Instance.woodCount).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("wood-thin-1"));
		GameObject.Find ("tool"+GameManager.Instance.toolCount).AddComponent<s3_drag>();
		iTween.ScaleTo(GameObject.Find ("tool"+GameManager.Instance.toolCount),iTween.Hash("x", 1.05f,"y",0.95f, "time", 0.8f,"easetype", iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Opens the button step, shows arrw4 and arms col1 as a trigger with tool_col attached.
	/// </summary>
	public void tool()
	{
		GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("arrw4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("col1").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("col1").GetComponent<BoxCollider>().isTrigger = true;
		GameObject.Find ("col1").AddComponent<tool_col>();
	}

	/// <summary>
	/// Disables the button so a second press cannot start another spin, hides arrw4, and spins the
	/// button 1080 degrees (three turns) in 0.7 s before dragTool1.
	/// </summary>
	void Btn()
	{
		GameObject.Find ("btn").GetComponent<tk2dSprite>().SortingOrder = 18;
		GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("arrw4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		iTween.RotateAdd(GameObject.Find ("btn"),iTween.Hash("z", 1080f, "time", .7f, "easetype", iTween.EaseType.linear,"oncomplete", "dragTool1","oncompletetarget",this.gameObject));
	}

	void dragTool1()
	{
		GameObject.Find ("arrw5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		// The looping move restarts arrw5 from its start each cycle; reposBoard later returns it
		// to x -7.08 for the next round.
		iTween.MoveTo(GameObject.Find ("arrw5"), iTween.Hash("x",-2.44f,"y",-2.52f, "time", 2f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		GameObject.Find ("tool1").AddComponent<tool_drag>();
	}

	/// <summary>
	/// Reveals the cutting board and cut pieces and sends tool1 back to its rest spot, after which
	/// dragtool2 lets tool2 be dragged.
	/// </summary>
	public void reposTool()
	{
		GameObject.Find ("cuttingboard").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("cut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find ("tool1"), iTween.Hash("x",-8.39f,"y",1.69f, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack,"oncomplete", "dragtool2","oncompletetarget",this.gameObject));
	}

	void dragtool2()
	{
		GameObject.Find ("tool2").AddComponent<s3_drag>();
		iTween.ScaleTo(GameObject.Find ("tool2"),iTween.Hash("x", 1.05f,"y",0.95f, "time", 0.8f,"easetype", iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Both branches make the same 1.5 s move to the cutting spot and forward the moved object
	/// through oncompleteparams. Only the follow-up differs: tool2Pos for wood, moveWaste for
	/// paper.
	/// </summary>
	public void tool2(GameObject secTool)
	{
		if (GameManager.Instance.tool2Check)
		{
			iTween.MoveTo(secTool,iTween.Hash("x",-5.85f,"y",-2.18f,"delay",.3f,"islocal",true, "time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete", "tool2Pos","oncompleteparams",secTool,"oncompletetarget",this.gameObject));
		}
		else
		{
			iTween.MoveTo(secTool,iTween.Hash("x",-5.85f,"y",-2.18f,"delay",.3f,"islocal",true, "time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete", "moveWaste","oncompleteparams",secTool,"oncompletetarget",this.gameObject));
		}
	}

	/// <summary>
	/// Stops the cutting sound, plays feedback and sends tool2 back. moveboard then slides the cut
	/// piece to x -11, and mainBoard brings the cutting board in, which ends in the first dragtool3
	/// call.
	/// </summary>
	void tool2Pos (GameObject obj)
	{
		GameObject.Find ("metalsound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("Charge1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("nicework").GetComponent<AudioSource>().Play();
		GameObject.Find ("cut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.MoveTo(obj,iTween.Hash("x",-4.64f,"y",1.61f,"delay",.3f,"islocal",true, "time",1f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "moveboard","oncompletetarget",this.gameObject));
	}

	void moveboard ()
	{
		iTween.MoveTo(GameObject.Find ("cut"),iTween.Hash("x",-11f,"y",-2.12f,"delay",.1f,"islocal",true, "time",1f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "mainBoard","oncompletetarget",this.gameObject));
	}

	void mainBoard()
	{
		iTween.MoveTo(GameObject.Find ("cuttingboard"),iTween.Hash("x",-5.44f,"y",-2.14f,"delay",.3f,"islocal",true, "time",.8f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "dragtool3","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Called once from mainBoard and then after every press by reposTool3, adding 1 to circles
	/// each time. Trace: mainBoard's call makes it 1, so tool3 is offered for press 1. After the
	/// sixth press, reposTool3's call makes it 7, and tool4 takes over.
	/// </summary>
	void dragtool3()
	{
		circles++;
		if (circles > 6) 
		{
			GameObject.Find ("tool3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("tool3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("presser-b"));
			GameObject.Find ("tool4").AddComponent<s3_drag>();
			// Resumes tool4's tweens and forces its scale to 1 before a new pingPong pulse, so the
			// pulse starts from normal size.
			iTween.Resume(GameObject.Find("tool4"));
			GameObject.Find ("tool4").transform.localScale = new Vector3 (1f,1f,1f);
			iTween.ScaleTo (GameObject.Find ("tool4"), iTween.Hash ("x", 1.05f, "y", 0.95f, "time", 0.8f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		} 
		else 
		{
			GameObject.Find("tool3").AddComponent<s3_drag>();
			GameObject.Find ("tool3").transform.localScale = new Vector3 (1f,1f,1f);
			iTween.ScaleTo(GameObject.Find ("tool3"),iTween.Hash("x", 1.05f,"y",0.95f, "time", 0.8f,"easetype", iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
			GameObject.Find ("tool3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("tool3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("presser-b"));
			GameObject.Find ("wastep").GetComponent<ParticleSystem> ().Stop ();
		}
	}

	/// <summary>
	/// Places the press by circles, which dragtool3 has already advanced. The tool snaps above the
	/// target (y -0.9 for spots 1 to 3, y -1.4 for spots 4 to 6), then drops about 0.35 units with
	/// easeOutBack. Example: circles 4 snaps to (-7.77, -1.4) and moves to (-7.77, -1.75). Any
	/// other value of circles does nothing.
	/// </summary>
	public void tool3 (GameObject thirdTool)
	{
		if (circles == 1)
		{

			thirdTool.transform.localPosition = new Vector3 (-7.51f,-0.9f);

			iTween.MoveTo(thirdTool,iTween.Hash("x",-7.51f,"y",-1.28f,"delay",.3f,"islocal",true, "time",.5f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "reposTool3","oncompleteparams",thirdTool,"oncompletetarget",this.gameObject));
		}

		if (circles == 2)
		{
			thirdTool.transform.localPosition = new Vector3 (-6.17f,-0.9f);
			iTween.MoveTo(thirdTool,iTween.Hash("x",-6.17f,"y",-1.26f,"delay",.3f,"islocal",true, "time",.5f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "reposTool3","oncompleteparams",thirdTool,"oncompletetarget",this.gameObject));
		}

		if (circles == 3)
		{
			thirdTool.transform.localPosition = new Vector3 (-4.73f,-0.9f);
			iTween.MoveTo(thirdTool,iTween.Hash("x",-4.73f,"y",-1.23f,"delay",.3f,"islocal",true, "time",.5f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "reposTool3","oncompleteparams",thirdTool,"oncompletetarget",this.gameObject));
		}

		if (circles == 4)
		{
			thirdTool.transform.localPosition = new Vector3 (-7.77f,-1.4f);
			iTween.MoveTo(thirdTool,iTween.Hash("x",-7.77f,"y",-1.75f,"delay",.3f,"islocal",true, "time",.5f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "reposTool3","oncompleteparams",thirdTool,"oncompletetarget",this.gameObject));
		}

		if (circles == 5)
		{
			thirdTool.transform.localPosition = new Vector3 (-6.18f,-1.4f);
			iTween.MoveTo(thirdTool,iTween.Hash("x",-6.18f,"y",-1.75f,"delay",.3f,"islocal",true, "time",.5f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "reposTool3","oncompleteparams",thirdTool,"oncompletetarget",this.gameObject));
		}

		if (circles == 6)
		{
			thirdTool.transform.localPosition = new Vector3 (-4.44f,-1.4f);
			iTween.MoveTo(thirdTool,iTween.Hash("x",-4.44f,"y",-1.78f,"delay",.3f,"islocal",true, "time",.5f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "reposTool3","oncompleteparams",thirdTool,"oncompletetarget",this.gameObject));
		}
	}

	/// <summary>
	/// Lights circle{circles}, the spot just pressed, plays sounds and particles, and returns the
	/// tool. That return calls dragtool3 again for the next press.
	/// </summary>
	void reposTool3(GameObject obj)
	{
		GameObject.Find ("circle" + circles).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("circlesound").GetComponent<AudioSource>().Play();
		GameObject.Find ("Charge1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("excellent").GetComponent<AudioSource>().Play();
		iTween.MoveTo(obj,iTween.Hash("x",-8.39f,"y",0.32f, "delay", 0.3f,"islocal",true, "time", 0.7f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete", "dragtool3","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Gives the player 3 seconds with tool4 before stopFinishing takes it away.
	/// </summary>
	public void tool4(GameObject fourthTool)
	{
		toolFour = fourthTool;
		Invoke("stopFinishing",3f);
	}

	/// <summary>
	/// Removing s3_drag and the BoxCollider ends dragging and collisions before the tool is sent
	/// home.
	/// </summary>
	void stopFinishing()
	{
		Destroy (toolFour.GetComponent<s3_drag> ());
		Destroy (toolFour.GetComponent<BoxCollider>());
		GameObject.Find ("arrw2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		iTween.MoveTo(toolFour,iTween.Hash("x",-6.38f,"y",1.73f,"islocal",true,"time", .5f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete", "moveCam","oncompletetarget",this.gameObject));
		circles = 0;
	}

	/// <summary>
	/// Pans the camera to x -0.98; rePosCam and rePosCam2 pan it back to -4.8.
	/// </summary>
	void moveCam()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"),iTween.Hash("x",-0.98f,"y",0f,"islocal",true,"time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete", "dragWoodBoard","oncompletetarget",this.gameObject));
	}

	void dragWoodBoard()
	{
		if (checkWoodBoard) {
			checkWoodBoard = false;
			GameObject.Find ("cuttingboard").AddComponent<s3_drag> ();
			GameObject.Find ("cuttingboard").transform.localScale = new Vector3 (1f, 1f, 1f);
			GameObject.Find ("arrw7").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Bounces the board to x 3.94. moveOut then slides it to x 12 while the stand animates, and
	/// rePosCam returns the camera before reposBoard runs.
	/// </summary>
	public void boardOut (GameObject board)
	{
		iTween.MoveTo(board,iTween.Hash("x",3.94f, "y",-2.02f,"islocal",true, "delay", .2f, "time",.7f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete", "moveOut","oncompleteparams",board,"oncompletetarget",this.gameObject));
	}

	void moveOut (GameObject obj)
	{
		GameObject.Find ("Liberate1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("awesome").GetComponent<AudioSource>().Play();
		iTween.MoveTo(obj,iTween.Hash("x",12f,"y",-2.02f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "rePosCam","oncompletetarget",this.gameObject));
		GameObject.Find ("stand").GetComponent<tk2dSpriteAnimator>().Play();
	}

	void rePosCam()
	{
		GameObject.Find ("stand").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.MoveTo (GameObject.Find ("tk2dCamera"),iTween.Hash("x",-4.8f,"y",0f,"islocal",true,"time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete", "reposBoard","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Resets the scene for the next round. It hides all six circles, restores the tool scales, and
	/// hides and returns both board pieces and arrw5. woodCount is left as it is so that shwArrw
	/// advances it to the next wood. toolCount is zeroed so that shwArrw makes it 1 again.
	/// </summary>
	void reposBoard()
	{

		for(int a = 1; a <= 6 ; a++)
		{
			GameObject.Find ("circle" + a).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}

		for (int b =1 ; b <=4 ; b++) 
		{
			GameObject.Find ("tool"+b).transform.localScale = new Vector3 (1f,1f,1f);
		}
		GameObject.Find ("cuttingboard").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("cut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("cuttingboard").transform.localPosition = new Vector3 (-3.73f,-2.14f,0);
		GameObject.Find ("cut").transform.localPosition = new Vector3 (-5.41f,-2.12f,0);
		GameObject.Find ("arrw5").transform.localPosition = new Vector3 (-7.08f,-2.52f,0);

		GameManager.Instance.toolCount =0;
		GameManager.Instance.tool1Collide = 0;
		GameManager.Instance.woodChange = 0;
		checkWoodBoard = true;
		shwArrw();

	}

	/// <summary>
	/// Swaps paper{paperCount} to the board sprite and then hides it, showing paperboard and
	/// papercut in its place. tool2 is offered directly, because the paper rounds skip tool1 and
	/// tool3.
	/// </summary>
	public void paperPlaced(GameObject paper)
	{
		GameObject.Find ("paper"+GameManager.Instance.paperCount).GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("paper"+GameManager.Instance.paperCount).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("papper-bord"));
		GameObject.Find ("paperboard").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("papercut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("paper"+GameManager.Instance.paperCount).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("tool2").AddComponent<s3_drag>();
		GameObject.Find ("tool2").transform.localScale = new Vector3 (1f,1f,1f);
		iTween.ScaleTo(GameObject.Find ("tool2"),iTween.Hash("x", 1.05f,"y",0.95f, "time", 0.8f,"easetype", iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Paper counterpart of tool2Pos: MoveBoardOut sends papercut to x -11, reposPaper pans the
	/// camera, and dragPapperBoard offers the paper board.
	/// </summary>
	void moveWaste(GameObject secUse)
	{
		GameObject.Find ("metalsound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("Charge1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("nicework").GetComponent<AudioSource>().Play();

		iTween.MoveTo(secUse,iTween.Hash("x",-4.64f,"y",1.61f,"delay",.3f,"islocal",true, "time",1f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "MoveBoardOut","oncompletetarget",this.gameObject));

	}

	void MoveBoardOut()
	{
		iTween.MoveTo(GameObject.Find ("papercut"),iTween.Hash("x",-11f,"y",-2.1f,"delay",.3f,"islocal",true, "time",1f,"easetype",iTween.EaseType.easeOutBack, "oncomplete", "reposPaper","oncompletetarget",this.gameObject));
	}

	void reposPaper()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"),iTween.Hash("x",-0.98f,"y",0f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete", "dragPapperBoard","oncompletetarget",this.gameObject));
	}

	void dragPapperBoard()
	{

		GameObject.Find ("arrw7").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		// Resumes paperboard's tweens and resets its scale to 1 before it becomes draggable.
		iTween.Resume(GameObject.Find("paperboard"));
		GameObject.Find ("paperboard").transform.localScale = new Vector3 (1f,1f,1f);
		GameObject.Find("paperboard").AddComponent<s3_drag>();
	}

	/// <summary>
	/// Same exit motion as boardOut, but movePprOut ends in rePosCam2, which resets the paper
	/// pieces instead of the wood ones.
	/// </summary>
	public void paperOut (GameObject obj)
	{

		iTween.MoveTo(obj,iTween.Hash("x",3.94f, "y",-2.02f,"islocal",true, "delay", .2f, "time",.7f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete", "movePprOut","oncompleteparams",obj,"oncompletetarget",this.gameObject));
	}

	void movePprOut (GameObject obj)
	{
        GameObject.Find ("Liberate1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("awesome").GetComponent<AudioSource>().Play();
		iTween.MoveTo(obj,iTween.Hash("x",12f,"y",-2.02f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "rePosCam2","oncompletetarget",this.gameObject));
		GameObject.Find ("stand").GetComponent<tk2dSpriteAnimator>().Play();
	}

	/// <summary>
	/// Hides the paper board pieces and puts them back before panning the camera home, so they are
	/// in place for the next paper.
	/// </summary>
	void rePosCam2()
	{
		GameObject.Find ("stand").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("paperboard").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("papercut").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("paperboard").transform.localPosition = new Vector3 (-3.78f,-2.11f,0);
		GameObject.Find ("papercut").transform.localPosition = new Vector3 (-5.25f,-2.1f,0);

		iTween.MoveTo (GameObject.Find ("tk2dCamera"),iTween.Hash("x",-4.8f,"y",0f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete", "nextPpr","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// paperCount goes from 1 to 2 to 3 across the rounds. When it reaches 4 the scene is finished:
	/// the next button bounces in and gets ButtonEffect once its tween ends. Below 4, the next
	/// paper is resumed and offered.
	/// </summary>
	void nextPpr()
	{
		
		GameManager.Instance.paperCount ++;
		if (GameManager.Instance.paperCount > 3) {
			Debug.Log ("Final");
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", -1.13f, "y", -1.95f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "btnEffect", "oncompletetarget", this.gameObject));
			GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Spiral1").GetComponent<ParticleSystem> ().Play ();
		} else {
			
			GameObject.Find ("arrw1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			iTween.Resume(GameObject.Find("paper"+GameManager.Instance.paperCount));
			GameObject.Find ("paper"+GameManager.Instance.paperCount).AddComponent<s3_drag> ();
		}
	}

	void btnEffect()
	{
		GameObject.Find ("next").AddComponent<ButtonEffect> ();
	}

	void next()
	{
		// Loads the scene at build index 4.
		Application.LoadLevel (4);
	}

	/// <summary>
	/// Reapplies landscape-left orientation on every frame.
	/// </summary>
	void Update () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
