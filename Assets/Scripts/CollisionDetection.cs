/*
 * Handles an enemy's trigger contacts. When a Player or dummyplayer object touching it is playing
 * Attack2, the enemy plays its death animation, plays a delayed death sound, stops its AI and sets
 * the shared mission-complete flag. Reaching a Destination trigger instead ends the race as lost
 * and destroys the enemy.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	/// <summary>
	/// Set on the first kill so that later OnTriggerStay calls, which repeat every physics step
	/// while the overlap lasts, don't run the kill again.
	/// </summary>
	bool death;
	public Animator anim;
		public AudioClip enemyDeathSound;
		public AudioClip g_enemyDeathSound;
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	void OnTriggerStay(Collider col){
			GameObject myPolice =GameObject.Find("Police");
		if(col.transform.tag == "Player" || col.transform.tag == "dummyplayer") {
			if(!death && col.transform.GetComponent<Animation>().IsPlaying("Attack2"))
			{
				Debug.Log("Criminal Under Attacked ");
				
				anim.SetBool("IDleTyping",false);
				anim.SetBool("BombFixing", false);
				anim.SetBool("IDleRun", false);
				anim.SetBool("IDleDie", true);
				Invoke("DeathVoice",0.30f);

				DisableEveryScript();
				
				GuiController.missionComplete = true;
				death = true;
			}
		}
		
		if(col.transform.tag == "Destination") {
			GuiController.gameOver = true;
			GuiController.strGameOverReason = "Enemy escaped !";
			Destroy(gameObject);
		}
	}
	void DisableEveryScript()
	{
		if(transform.GetComponent<EnemyAI>() != null)
		{
		transform.GetComponent<EnemyAI>().enabled = false;
		transform.gameObject.GetComponent<NavMeshAgent>().enabled = false;
		}
		transform.GetComponent<CollisionDetection>().enabled = false;
	}

	void DeathVoice()
	{
		if (transform.name == "Model_Sidekick") {
			GetComponent<AudioSource>().PlayOneShot (g_enemyDeathSound);
		}else{
			GetComponent<AudioSource>().PlayOneShot (enemyDeathSound);
		}
	}

}
