using UnityEngine;

public class Acceleration : MonoBehaviour {
	public GUIStyle BTN_p1;
	public Vector3 scale;
	public GameObject playerTrain;
	public static bool accel_bool; 
	public Texture2D[] btn_Textures;                        
	public GUITexture btn_GUITexture;

	public float originalWidth = 1024;
	public float originalHeight = 768;
	// Use this for initialization
	void Start () {
		// Reset on every Start because the field is static and keeps its value across scene loads.
		accel_bool = true; 
	}
	
	// Update is called once per frame
	void Update () {
		
		if(accel_bool)
		{
			btn_GUITexture.gameObject.SetActive(true) ;
		}
		else
			btn_GUITexture.gameObject.SetActive(false) ;
		
		// Texture index 1 is the pressed look and index 0 is the released look, so btn_Textures
		// needs at least two entries.
		if(Input.touchCount>0)
		{
			foreach(Touch t in Input.touches)
			{ 
				// HitTest is called before the null check, so a missing texture throws before the
				// check can help.
				if(t.phase == TouchPhase.Began && btn_GUITexture.HitTest(t.position)&& btn_GUITexture)
				{
					btn_GUITexture.texture = btn_Textures[1];                                 
				}
				// Any touch that ends resets the texture, even one that started outside the
				// button.
				if(t.phase == TouchPhase.Ended  && btn_GUITexture)
				{ 
					btn_GUITexture.texture = btn_Textures[0];                                 
				}
			}
			
		}
		
	}
	
	void OnGUI()
	{	scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// Nothing is drawn between setting and restoring the matrix, so the scaling has no effect.
		GUI.matrix = svMat; // restore matrix
	}
}
