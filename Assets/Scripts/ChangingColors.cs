/*
 * Applies saved accessory colors and handles rewarded-video unlocks. Each frame it picks a
 * material from mat for shoe or lens meshes by the saved color index, and hides any shader button
 * already unlocked. Shader stores the chosen item in the static str and opens the unlock panel.
 * ShaderAdUnlock then plays a Unity Ads rewarded video or falls back to Heyzap. Both completion
 * paths grant coins, unlock the shader named by str and send an analytics event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;

public class ChangingColors : MonoBehaviour {

	public Material[] mat;
	private bool toggle;
	/// <summary>
	/// Static, so every instance shares the last item chosen in Shader; the reward handlers read it
	/// to decide the coin amount and which shader to unlock.
	/// </summary>
	public static string str;

	void Start () {

		toggle=false;
		str=null;
	}
	

	void Update () {

			// Objects whose name contains "Lens" follow GlassesColor, and all others follow
			// ShoesColor. Index 1 to 3 maps to mat[0] to mat[2]; any other value leaves the
			// current material.
			if(!gameObject.name.Contains("Lens"))
			 {
				if(PlayerPrefs.GetInt("ShoesColor")==1)
			       if(gameObject.GetComponent<MeshRenderer>())
				       gameObject.GetComponent<MeshRenderer>().material=mat[0];
			
		        	if(PlayerPrefs.GetInt("ShoesColor")==2)
			          if(gameObject.GetComponent<MeshRenderer>())
				         gameObject.GetComponent<MeshRenderer>().material=mat[1];
			
				    if(PlayerPrefs.GetInt("ShoesColor")==3)
			          if(gameObject.GetComponent<MeshRenderer>())
				         gameObject.GetComponent<MeshRenderer>().material=mat[2];
			   }

			
                if(gameObject.name.Contains("Lens"))
			    {
				      if(PlayerPrefs.GetInt("GlassesColor")==1)
			             if(gameObject.GetComponent<MeshRenderer>())
				             gameObject.GetComponent<MeshRenderer>().material=mat[0];
			
		        	  if(PlayerPrefs.GetInt("GlassesColor")==2)
			             if(gameObject.GetComponent<MeshRenderer>())
				               gameObject.GetComponent<MeshRenderer>().material=mat[1];
			
				      if(PlayerPrefs.GetInt("GlassesColor")==3)
			             if(gameObject.GetComponent<MeshRenderer>())
				               gameObject.GetComponent<MeshRenderer>().material=mat[2];
			    }
		

	     // Once a ShaderN pref is 1, the matching button is scaled to zero on every frame, so it
	     // stays hidden while the pref holds.
	     if(PlayerPrefs.GetInt("Shader1")==1)
		   if(GameObject.Find("shader1"))
		      if(GameObject.Find("shader1").GetComponent<RectTransform>())
	    	    GameObject.Find("shader1").GetComponent<RectTransform>().localScale=new Vector2(0,0);
			
		 if(PlayerPrefs.GetInt("Shader2")==1)
		   if(GameObject.Find("shader2"))
		      if(GameObject.Find("shader2").GetComponent<RectTransform>())
	    	    GameObject.Find("shader2").GetComponent<RectTransform>().localScale=new Vector2(0,0);
			
		 if(PlayerPrefs.GetInt("Shader3")==1)
		   if(GameObject.Find("shader3"))
		      if(GameObject.Find("shader3").GetComponent<RectTransform>())
	    	    GameObject.Find("shader3").GetComponent<RectTransform>().localScale=new Vector2(0,0);
			
		 if(PlayerPrefs.GetInt("Shader4")==1)
		   if(GameObject.Find("shader4"))
		      if(GameObject.Find("shader4").GetComponent<RectTransform>())
	    	    GameObject.Find("shader4").GetComponent<RectTransform>().localScale=new Vector2(0,0);
			
		 if(PlayerPrefs.GetInt("Shader5")==1)
		   if(GameObject.Find("shader5"))
		      if(GameObject.Find("shader5").GetComponent<RectTransform>())
	    	    GameObject.Find("shader5").GetComponent<RectTransform>().localScale=new Vector2(0,0);
			
		 if(PlayerPrefs.GetInt("Shader6")==1)
		   if(GameObject.Find("shader6"))
		      if(GameObject.Find("shader6").GetComponent<RectTransform>())
	    	    GameObject.Find("shader6").GetComponent<RectTransform>().localScale=new Vector2(0,0);
	}
public void Button(int num)
	{
		
     	// toggle starts false, so the first press sets it true and writes 2 to the matching key.
     	// The second press returns it to false, saves num under this object's name and writes 1,
     	// and the pattern alternates from there.
     	toggle=!toggle;

		if(toggle==false)
		   {
		  	PlayerPrefs.SetInt(gameObject.name,num);
				
		  	if(gameObject.name.Contains("Glasses"))
			 	PlayerPrefs.SetInt("Glasses",1);
				
		     if(gameObject.name.Contains("Waist"))
				PlayerPrefs.SetInt("Waist",1);
				
		     if(gameObject.name.Contains("Shoes"))
				 PlayerPrefs.SetInt("Shoes",1);			
		    }else
			{
				if(gameObject.name.Contains("Glasses"))
					PlayerPrefs.SetInt("Glasses",2);
				
				if(gameObject.name.Contains("Waist"))
					PlayerPrefs.SetInt("Waist",2);
				
				if(gameObject.name.Contains("Shoes"))
					PlayerPrefs.SetInt("Shoes",2);
			}

	}
	public void ShaderAdUnlock()
	{
		
		ShowOptions options = new ShowOptions ();
		options.resultCallback += AdCallbackhanler;
		// When Unity Ads has no video ready, the Heyzap path is tried instead; the unlock panel is
		// moved to y 725 in both cases.
		if(Advertisement.IsReady())
			Advertisement.Show ("rewardedVideo", options);
		else
		   ShowVidHeyzap();

		if(GameObject.Find("ShaderUnlock"))
		 GameObject.Find("ShaderUnlock").GetComponent<RectTransform>().localPosition=new Vector2(0,725);
	}

	void AdCallbackhanler(ShowResult result) {

		

		// Skipped or failed results grant nothing.
		if (result == ShowResult.Finished) {
			
			Debug.Log ("Ad Finished. Rewarding player...");
			// FreeCash grants 50 coins and any other item grants 100, so 200 coins become 300
			// after a shader video.
			if(str=="FreeCash")
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 50);
			else
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 100);

			if(GameObject.Find("congo"))
			{
			   GameObject.Find("congo").GetComponent<RectTransform>().localScale=new Vector2(0.64f,0.64f);
			  StartCoroutine(renable(GameObject.Find("congo")));
			}

			// str holds the lowercase object name while the pref keys are capitalised, so
			// "shader1" sets pref Shader1 and hides the object named shader1.
			if(str=="shader1")
			{
				PlayerPrefs.SetInt ("Shader1", 1);
				if(GameObject.Find(str).GetComponent<RectTransform>())
					GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
			}

			if(str=="shader2")
			{
				PlayerPrefs.SetInt ("Shader2", 1);
				if(GameObject.Find(str).GetComponent<RectTransform>())
					GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
			}

			if(str=="shader3")
			{
				PlayerPrefs.SetInt ("Shader3", 1);
				if(GameObject.Find(str).GetComponent<RectTransform>())
					GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
			}

			if(str=="shader4")
			{
				PlayerPrefs.SetInt ("Shader4", 1);
				if(GameObject.Find(str).GetComponent<RectTransform>())
					GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
			}

			if(str=="shader5")
			{
				PlayerPrefs.SetInt ("Shader5", 1);
				if(GameObject.Find(str).GetComponent<RectTransform>())
					GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
			}

			if(str=="shader6")
			{
				PlayerPrefs.SetInt ("Shader6", 1);
				if(GameObject.Find(str).GetComponent<RectTransform>())
					GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
			}

			Video_Event();

		}
	}

	/// <summary>
	/// Hides a popup two seconds after it was scaled up; used for both the congratulation notice
	/// and the failure notice.
	/// </summary>
	IEnumerator renable(GameObject obj)
	{
		yield return new WaitForSeconds(2.0f);
		obj.GetComponent<RectTransform>().localScale=new Vector2(0,0);
	}
	public void Shader(string btn)
	{
		// Kept until an ad finishes so the reward callback knows what to grant.
		str=btn;

		if(GameObject.Find("ShaderUnlock"))
		   GameObject.Find("ShaderUnlock").GetComponent<RectTransform>().localPosition=new Vector2(0,0);
   
	
		Debug.Log(str);
	}

	public void Video_Event()
	{
		string eventName = "VideoAdEventGenerated";

		// Reports the coin total after the reward has already been added.
		Dictionary<string, object> eventParams = new Dictionary<string, object>() { {"coins", PlayerPrefs.GetInt("TotalCoins") } };
		Analytics.CustomEvent (eventName, eventParams );
	}
	public void ShowVidHeyzap()
	{    
		// If no incentivized video is available at this check, the failvideo notice is shown for
		// two seconds instead.
		Heyzap.HZIncentivizedAd.Fetch();
		if (Heyzap.HZIncentivizedAd.isAvailable ()) {
			Heyzap.HZIncentivizedAd.Show ();

		}
	 	else {

			if(GameObject.Find("failvideo"))
			{
				GameObject.Find("failvideo").GetComponent<RectTransform>().localScale=new Vector2(0.64f,0.64f);
				StartCoroutine(renable(GameObject.Find("failvideo")));
			}
		}

		// The listener is registered after Show is called. It repeats the Unity Ads reward logic
		// for a completed video, and only logs for an incomplete one.
		Heyzap.HZIncentivizedAd.AdDisplayListener listener =  (string adState, string adTag) => {
			if ( adState.Equals("incentivized_result_complete") ) {
				Debug.Log ("Ad Finished. Rewarding player...");
				if(str=="FreeCash")
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 50);
				else
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 100);
				
				if(GameObject.Find("congo"))
				{
					GameObject.Find("congo").GetComponent<RectTransform>().localScale=new Vector2(0.64f,0.64f);
					StartCoroutine(renable(GameObject.Find("congo")));
				}

				if(str=="shader1")
				{
					PlayerPrefs.SetInt ("Shader1", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
				}
				
				if(str=="shader2")
				{
					PlayerPrefs.SetInt ("Shader2", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
				}
				
				if(str=="shader3")
				{
					PlayerPrefs.SetInt ("Shader3", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
				}
				
				if(str=="shader4")
				{
					PlayerPrefs.SetInt ("Shader4", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
				}
				
				if(str=="shader5")
				{
					PlayerPrefs.SetInt ("Shader5", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
				}
				
				if(str=="shader6")
				{
					PlayerPrefs.SetInt ("Shader6", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find(str).GetComponent<RectTransform>().localScale=new Vector2(0,0);
				}
				
				Video_Event();
								
			}
			if ( adState.Equals("incentivized_result_incomplete") ) {
				Debug.Log ("You will not get the reward,if you skip");
			}    
		};
		
		Heyzap.HZIncentivizedAd.SetDisplayListener (listener);
	}

}
