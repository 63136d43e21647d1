/*
 * Splash scene: Awake resets the time scale and, after 6 seconds, starts loading the menu scene
 * asynchronously.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;





public class PluginTest : MonoBehaviour
{

	 
	public static bool ads=true;
		
	AdsManager manager;
	public Image loadingBar;
	AsyncOperation async;	
	string levelName;
	bool showingBanner=false;


	void Awake () {	
		   
		
		Time.timeScale=1;		
		
		levelName="UrbanCommandoMenu";
		Invoke("LoadMenueScene",6.0f);				

	}


	void LoadMenueScene(){

		StartCoroutine(LoadALevel(levelName));
			
	}
	void Update(){

		if(async!=null){
		
			// The bar stays unchanged until LoadALevel sets async, then follows the load's
			// progress value.
			loadingBar.fillAmount =async.progress;
		}

	}
	
	IEnumerator LoadALevel(string levelName)
	{
		  async = Application.LoadLevelAsync(levelName);
		



				yield return async;

	}

}
