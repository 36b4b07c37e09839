/*
 * Counts strokes of a dragged tool over two trigger colliders, col1 and col2, keeping the counts
 * on GameManager. The tool_col script and trigger flag are handed from col1 to col2 and back on
 * each hit, so the tool has to move back and forth. Each col1 hit thins the wood sprite, and the
 * hit that pushes the count past four ends the task.
 */
using UnityEngine;

public class tool_col : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


	void OnTriggerEnter(Collider other){

		// Only contacts from the object named tool1 count, and the col2 branch below also sits
		// inside this check.
		if (other.transform.name == "tool1")
		{		
			if(gameObject.transform.name == "col1")
		{	
			GameManager.Instance.tool1Collide++;
			GameManager.Instance.woodChange++;

			// The counter was just raised, so going from 4 to 5 finishes the task, while going
			// from 3 to 4 keeps alternating.
			if(GameManager.Instance.tool1Collide > 4)
				{
				Destroy(other.GetComponent<tool_drag>());
				Destroy(gameObject.GetComponent<tool_drag>());
				Destroy(gameObject.GetComponent<tool_col>());

				for(int i = 1; i <= 2; i++ ){
					GameObject.Find("col"+i).GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("col"+i).GetComponent<BoxCollider>().isTrigger = false;
				}				

				GameObject.Find("Charge1").GetComponent<ParticleSystem>().Play();
				
				GameObject.Find("welldone").GetComponent<AudioSource>().Play();
				
				GameObject.Find("wastep").GetComponent<ParticleSystem>().Stop();
				
				iTween.Stop(GameObject.Find("arrw5"));
				GameObject.Find("arrw5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				
				GameObject.Find("wood"+GameManager.Instance.woodCount).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);

				GameObject.Find("s3_Shape").GetComponent<s3_Shape>().reposTool();

				}
			else
				{
				
				GameObject.Find("woodclean").GetComponent<AudioSource>().Play();		

				gameObject.GetComponent<BoxCollider>().isTrigger = false;
				Destroy(gameObject.GetComponent<tool_col>());

				GameObject.Find("col2").GetComponent<BoxCollider>().enabled= true;

				GameObject.Find("col2").AddComponent<tool_col>();
				GameObject.Find("col2").GetComponent<BoxCollider>().isTrigger = true;

				// The sprite name follows woodChange, so a value of 3 selects wood-thin-3 on the
				// current wood object.
				GameObject.Find("wood"+GameManager.Instance.woodCount).GetComponent<tk2dSprite>().SetSprite(
					GameObject.Find("wood"+GameManager.Instance.woodCount).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("wood-thin-"+ GameManager.Instance.woodChange)
					);

					
				}				
				
		}
		


		
		if (gameObject.transform.name == "col2"){
			Destroy(gameObject.GetComponent<tool_col>());
			gameObject.GetComponent<BoxCollider>().isTrigger = false;
			GameObject.Find("col1").AddComponent<tool_col>();
			GameObject.Find("col1").GetComponent<BoxCollider>().isTrigger = true;
		}

		}
	}
	
	void Update () {
	
	}

}
