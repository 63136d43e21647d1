/*
 * Runs a one-time scripted move of the player between enemy waves. Each frame Update checks the
 * current level and the count of enemies left, and when that count hits the level's threshold it
 * disables free look, hides the crosshair and schedules timed steps with Invoke. At 0 s input is
 * locked and the GUI animators are enabled, at 3 s camRot turns on, and at 4 s patrol movement
 * starts. Later cammove gives control back, and enemiesnextwave activates the next enemy group.
 * The static flags isCamMove, isEnemyScndWave and isReloadGunText expose this state to other
 * classes.
 */
using UnityEngine;




public class PlayerMovement : MonoBehaviour
{
	public GameObject[] playerMovePos;
	public GameObject nextPosEnemy;
	public GameObject fpsCam;
	/// <summary>
	/// Set true only by enemiesnextwave, after which no level's threshold check in Update can pass
	/// again.
	/// </summary>
	public static bool isEnemyScndWave=false;
	public static  bool isCamMove;
	public CamMovement camRot;
	public EnemyPatrol ep;
	public  GameObject[] guiControls;
	public  GameObject guiControlsbtns;
	public  GameObject mainpanel;
	public GameObject reloadtxt;
	public static bool isReloadGunText;
	GameObject crossHair;
	/// <summary>
	/// Cleared the moment a sequence is scheduled, because isEnemyScndWave stays false until the
	/// wave step runs many seconds later; without it Update would queue the same Invokes every
	/// frame in between.
	/// </summary>
	private bool moveToNext=true;

	/// <summary>
	/// Static fields keep their values across scene loads, so Start resets them for a fresh run of
	/// the level.
	/// </summary>
	void Start()
	{
		
		isReloadGunText=false;
		// Found once by tag; Update and mouselook call SetActive on it, so an object with that tag
		// must exist when Start runs.
		crossHair=GameObject.FindGameObjectWithTag("crosshair");
		isEnemyScndWave=false;
		isCamMove=false;
		moveToNext=true;
	}

	void Update()
	{ 


		if(MenuController.CurrentLevel==1){	
			
			// Level 1 fires at 6 enemies left: lock and animators at 0 s, camRotation at 3,
			// fpsmovement at 4, cammove at 11, wave at 14.
			if(GamePlayManager.NoOfEnemiesLeft==6 && !isEnemyScndWave && moveToNext){
				moveToNext=false;
				
				Invoke("enemiesnextwave",14.0f);
				Invoke("cammove",11);
				Invoke("fpsmovement",4);
				Invoke("camRotation",3);
				Invoke("lockControls",0);
				Invoke("animatorcontrols",0);
				
				// Free look and the VR camera are switched off so player input cannot override the
				// scripted camera; mouselook turns them back on.
				fpsCam.GetComponent<SmoothMouseLook>().enabled=false;
				fpsCam.transform.parent.gameObject.GetComponent<VRCamera>().enabled=false;
				// These animators may still be disabled here; the zero-delay animatorcontrols call
				// enables them so the bools take effect.
				guiControls[0].GetComponent<Animator>().SetBool("conrolsactive",true);
			    guiControls[1].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);

				// Stays true for the whole transition and is cleared only when the wave appears.
				isReloadGunText=true;
				crossHair.SetActive(false);
				
			}
		}
		else if(MenuController.CurrentLevel==2){

			// Same sequence with this level's count of enemies left and delays. On every level cammove is
			// scheduled before enemiesnextwave, so input is unlocked before the wave appears.
			if(GamePlayManager.NoOfEnemiesLeft==8 && !isEnemyScndWave && moveToNext ){
				moveToNext=false;
				Invoke("animatorcontrols",0);
				Invoke("fpsmovement",4);
				Invoke("enemiesnextwave",14);
				Invoke("cammove",10.6f);

				Invoke("camRotation",3);
				Invoke("lockControls",0);
				
				fpsCam.GetComponent<SmoothMouseLook>().enabled=false;
				fpsCam.transform.parent.gameObject.GetComponent<VRCamera>().enabled=false;	
				guiControls[0].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControls[1].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
				isReloadGunText=true;
				crossHair.SetActive(false);
				
			}
		}
		else if(MenuController.CurrentLevel==3){

			if(GamePlayManager.NoOfEnemiesLeft== 10 && !isEnemyScndWave && moveToNext ){
				moveToNext=false;
				// Levels 3 and 4 turn the player to yaw 180 while keeping the x and z tilt;
				// afternextpoint later sets an absolute rotation.
				transform.rotation=Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x,180,transform.rotation.eulerAngles.z));
				Invoke("animatorcontrols",0);
				Invoke("fpsmovement",4);
				// Here afternextpoint runs at 10 s, between cammove at 8 s and the wave at 12 s.
				Invoke("enemiesnextwave",12);
				Invoke("afternextpoint",10);
				Invoke("cammove",8);
				Invoke("camRotation",3);
				Invoke("lockControls",0);
				
				fpsCam.GetComponent<SmoothMouseLook>().enabled=false;
				fpsCam.transform.parent.gameObject.GetComponent<VRCamera>().enabled=false;
				guiControls[0].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControls[1].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
				isReloadGunText=true;
				crossHair.SetActive(false);
				
			}
		}
		else if(MenuController.CurrentLevel==4){
			
			// Same threshold as level 3, but slower: cammove at 13.5 s, afternextpoint at 15 s,
			// wave at 16.5 s.
			if(GamePlayManager.NoOfEnemiesLeft== 10 && !isEnemyScndWave && moveToNext ){
				moveToNext=false;
				transform.rotation=Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x,180,transform.rotation.eulerAngles.z));
				Invoke("animatorcontrols",0);
				Invoke("fpsmovement",4);
				Invoke("enemiesnextwave",16.5f);
				Invoke("afternextpoint",15);
				Invoke("cammove",13.5f);
				Invoke("camRotation",3);
				Invoke("lockControls",0);
				
				fpsCam.GetComponent<SmoothMouseLook>().enabled=false;
				fpsCam.transform.parent.gameObject.GetComponent<VRCamera>().enabled=false;
				guiControls[0].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControls[1].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
				isReloadGunText=true;
				crossHair.SetActive(false);
				
			}

		}
		else if(MenuController.CurrentLevel==5){
			// Fires at 15 enemies left and uses the same delays as level 1.
			if(GamePlayManager.NoOfEnemiesLeft==15 && !isEnemyScndWave && moveToNext ){
				moveToNext=false;
				Invoke("animatorcontrols",0);
				Invoke("fpsmovement",4);
				Invoke("enemiesnextwave",14);
				Invoke("cammove",11);
				Invoke("camRotation",3);
				Invoke("lockControls",0);
				fpsCam.GetComponent<SmoothMouseLook>().enabled=false;
				fpsCam.transform.parent.gameObject.GetComponent<VRCamera>().enabled=false;	
				guiControls[0].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControls[1].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
				isReloadGunText=true;
				crossHair.SetActive(false);
			}
		}
		else if(MenuController.CurrentLevel==6){
			// Fires at 18 enemies left, with the longest gap: cammove at 15 s, wave at 18 s.
			if(GamePlayManager.NoOfEnemiesLeft==18 && !isEnemyScndWave && moveToNext ){
				moveToNext=false;
				Invoke("animatorcontrols",0);
				Invoke("fpsmovement",4);
				Invoke("enemiesnextwave",18);
				Invoke("cammove",15);
				Invoke("camRotation",3);
				Invoke("lockControls",0);
				fpsCam.GetComponent<SmoothMouseLook>().enabled=false;
				fpsCam.transform.parent.gameObject.GetComponent<VRCamera>().enabled=false;	
				guiControls[0].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControls[1].GetComponent<Animator>().SetBool("conrolsactive",true);
				guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",true);
				isReloadGunText=true;
				crossHair.SetActive(false);
				
			}
		}

	}

	void lockControls(){
		
		// Only cammove clears this flag again.
		InputControl.lockControls=true;	
	}

	/// <summary>
	/// Runs at 3 s, and fpsmovement disables it again one second later.
	/// </summary>
	void camRotation(){
		camRot.enabled=true;
	}
	
	void fpsmovement(){
		// Patrol on the camera drives the movement; isCamMove stays true until cammove.
		fpsCam.GetComponent<EnemyPatrol>().enabled=true;
		isCamMove=true;
		camRot.enabled=false;
		ep.patrol=true;
		print("move player");
	}
	void enemiesnextwave(){
		// This is the final step of the sequence; setting isEnemyScndWave here keeps Update from
		// starting another sequence.
		nextPosEnemy.SetActive(true);
		isEnemyScndWave=true;
		isReloadGunText=false;
	}
	
	void animatorcontrols(){
		guiControls[0].GetComponent<Animator>().enabled=true;
		guiControls[1].GetComponent<Animator>().enabled=true;
		guiControlsbtns.GetComponent<Animator>().enabled=true;
	}
	/// <summary>
	/// Reverses what Update set up: it restores look and crosshair, shows the controls and main
	/// panel, clears the animator bools, and unlocks input.
	/// </summary>
	void cammove(){
		print ("stop camera");
		isCamMove=false;
		mouselook();
		

		guiControls[0].SetActive(true);
		guiControls[1].SetActive(true);
		mainpanel.SetActive(true);
			Invoke("animatorcontrols",0);
		guiControls[0].GetComponent<Animator>().SetBool("conrolsactive",false);
		guiControls[1].GetComponent<Animator>().SetBool("conrolsactive",false);
		guiControlsbtns.GetComponent<Animator>().SetBool("btnControlsActv",false);
		InputControl.lockControls=false;
	}


	void afternextpoint(){
		// Absolute rotation, so any x or z tilt kept by the earlier turn is dropped.
		transform.rotation=Quaternion.Euler(new Vector3(0,179.9f,0));
	}

	void mouselook(){
		// Stopping patrol first ensures it no longer moves the camera once mouse look is back.
		fpsCam.GetComponent<EnemyPatrol>().enabled=false;
		fpsCam.GetComponent<SmoothMouseLook>().enabled=true;
		fpsCam.transform.parent.gameObject.GetComponent<VRCamera>().enabled=true;
		crossHair.SetActive(true);
	}
}
