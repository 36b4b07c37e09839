/*
 * Runs a packing sequence by chaining iTween oncomplete callbacks between named scene objects.
 * dragItems brings items 1 to 5 along the belt one at a time and adDrag makes each draggable. The
 * public placed snaps each item into place by the items counter and loops back through reLoad.
 * After the fifth item the camera pans, both boxes arrive, and dragItemsAgain counts intoBox down
 * while the public Box drops items 5 to 1 in, before the box closes and the next button appears.
 */
using UnityEngine;

public class s7_Final : MonoBehaviour {
	/// <summary>
	/// Item on the belt, 1 to 5; reaching 6 ends the first phase.
	/// </summary>
	int items;
	/// <summary>
	/// Starts one above the item count because dragItemsAgain decrements before use, so items go
	/// into the box in the order 5, 4, 3, 2, 1.
	/// </summary>
	int intoBox;

	// Use this for initialization
	void Start () {
		GameManager.Instance.sortingOrdr = 0;
		intoBox = 6;
		items = 0;
		GameManager.Instance.rect1 = false;
		GameManager.Instance.rect2 = false;
		// The wooden box grows in first, and the belt starts only once it finishes.
		iTween.ScaleTo(GameObject.Find("woodbox"),iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragItems","oncompletetarget",this.gameObject));
	}

	void dragItems(){
		items ++;
		// For example, after item 5 is placed, reLoad calls here, items becomes 6 and this branch
		// runs.
		if( items >5 ){
			Debug.Log("end is near");
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.8f,"y",0f,"delay",0.5f,"islocal",true,"time",1.2f,"easetype",iTween.EaseType.linear,"oncomplete","boxDrop","oncompletetarget",this.gameObject));
			// Returns every item to a uniform 0.7 scale before the second drag phase.
			for(int i=1; i<=5; i++) GameObject.Find("item"+i).transform.localScale = new Vector3(0.7f,0.7f,1f);
			GameManager.Instance.rect1 = false;
			GameManager.Instance.sortingOrdr = 0;
		}
		// next batch and oncomplete next batch...
		else{
			iTween.MoveTo(GameObject.Find("item"+items),iTween.Hash("x",-8f,"y",-1.53f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","adDrag","oncompletetarget",this.gameObject));	
			GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Play();
		}
	}

	void adDrag(){
		GameObject.Find("item"+items).AddComponent<s7_drag>();
		GameObject.Find("item"+items).AddComponent<ScaleBtnEffect>();
		GameObject.Find("stand").GetComponent<tk2dSpriteAnimator>().Stop();
		GameManager.Instance.rect1 = true;
	}

	/// <summary>
	/// The slot is chosen by items, the item just delivered, not by the dropped object; any other
	/// count places nothing and calls nothing further.
	/// </summary>
	public void placed(GameObject objs){
		if (items == 1){
			objs.transform.localPosition = new Vector2(-0.96f,0.56f);
			iTween.ScaleTo(objs,iTween.Hash("x",0.7f,"y",0.7f,"time",.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","reLoad","oncompletetarget",this.gameObject));
		}

		if (items == 2){
			objs.transform.localPosition = new Vector2(0.73f,0.72f);
			iTween.ScaleTo(objs,iTween.Hash("x",0.7f,"y",0.7f,"time",.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","reLoad","oncompletetarget",this.gameObject));
		}

		if (items == 3){
			objs.transform.localPosition = new Vector2(-0.67f,0.31f);
			iTween.ScaleTo(objs,iTween.Hash("x",0.7f,"y",0.7f,"time",.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","reLoad","oncompletetarget",this.gameObject));
		}

		if (items == 4){
			objs.transform.localPosition = new Vector2(0.77f,0.38f);
			iTween.ScaleTo(objs,iTween.Hash("x",0.7f,"y",0.7f,"time",.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","reLoad","oncompletetarget",this.gameObject));
		}

		if (items == 5){
			objs.transform.localPosition = new Vector2(-0.02f,-0.27f);
			iTween.ScaleTo(objs,iTween.Hash("x",0.7f,"y",0.7f,"time",.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","reLoad","oncompletetarget",this.gameObject));
		}
	}

	void reLoad(){
		// Lets the scale tween's callback re-enter the belt loop.
		dragItems();
	}

	void boxDrop(){
		iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",7.39f,"y",-2.01f,"islocal",true,"time",.8f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","woodBox","oncompletetarget",this.gameObject));
		}

	/// <summary>
	/// Its arrival makes the first dragItemsAgain call.
	/// </summary>
	void woodBox(){
		iTween.MoveTo(GameObject.Find("woodbox"),iTween.Hash("x",2.7f,"y",-2.01f,"islocal",true,"time",.8f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","dragItemsAgain","oncompletetarget",this.gameObject));
	}

	void dragItemsAgain(){

		intoBox--;
		Debug.Log(intoBox);
		// Reached when Box has placed item 1 and its callback decrements intoBox from 1 to 0.
		if(intoBox <=0){
			Debug.Log("new world order");
			iTween.MoveTo(GameObject.Find("woodbox"),iTween.Hash("x",2.7f,"y",-5.27f,"islocal",true,"time",.8f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","boxCenter","oncompletetarget",this.gameObject));
		
		}
		else{
		GameObject.Find("item"+intoBox).AddComponent<s7_drag>();
		GameObject.Find("item"+intoBox).transform.localScale = new Vector3(0.7f,0.7f,1f);
		// Pulses the item between 0.7 and 0.78 scale in an endless ping-pong loop.
		iTween.ScaleTo(GameObject.Find("item"+intoBox),iTween.Hash("x",0.78f,"y",0.78f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		}
	}

	/// <summary>
	/// The first item offered is item5, so intoBox is 5 and it lands at (-0.19, 0.3), scaled to
	/// 0.4; each placement calls dragItemsAgain for the next.
	/// </summary>
	public void Box(GameObject ludoItems) {
		
		if (intoBox == 1){
			ludoItems.transform.localPosition = new Vector2(-0.58f,0.15f);
			iTween.ScaleTo(ludoItems,iTween.Hash("x",0.4f,"y",0.4f,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragItemsAgain","oncompletetarget",this.gameObject));
			}

		if(intoBox ==2){
			ludoItems.transform.localPosition = new Vector2(0.23f,0.33f);
			iTween.ScaleTo(ludoItems,iTween.Hash("x",0.4f,"y",0.4f,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragItemsAgain","oncompletetarget",this.gameObject));
			}

		if(intoBox ==3){
			ludoItems.transform.localPosition = new Vector2(-0.38f,0f);
			iTween.ScaleTo(ludoItems,iTween.Hash("x",0.4f,"y",0.4f,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragItemsAgain","oncompletetarget",this.gameObject));
			}

		if(intoBox ==4){
			ludoItems.transform.localPosition = new Vector2(0.29f,0.12f);
			iTween.ScaleTo(ludoItems,iTween.Hash("x",0.4f,"y",0.4f,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragItemsAgain","oncompletetarget",this.gameObject));
			}

		if(intoBox ==5){
			ludoItems.transform.localPosition = new Vector2(-0.19f,0.3f);
			iTween.ScaleTo(ludoItems,iTween.Hash("x",0.4f,"y",0.4f,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragItemsAgain","oncompletetarget",this.gameObject));
			}
	} 

	/// <summary>
	/// Hides the front, the ludo art and all five items through zero alpha, swaps in the closed-box
	/// sprite and slides the box to the centre.
	/// </summary>
	void boxCenter(){
		GameObject.Find("boxfront").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ludo").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		for(int i =1; i<=5 ;i++) GameObject.Find("item"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("box").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("box").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("CLOSE-BOX"));
		iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",4.72f,"y",-2.01f,"islocal",true,"time",.8f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","shwnext","oncompletetarget",this.gameObject));
		}

	void shwnext(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.21f,"y",-1.97f,"islocal",true,"time",.8f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","btnEffect","oncompletetarget",this.gameObject));
		GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral1").GetComponent<ParticleSystem>().Play();
	}

	void btnEffect(){
		GameObject.Find ("next").AddComponent<ButtonEffect>();
	}

	void next(){
		Application.LoadLevel(8);
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft ;
	}
}
