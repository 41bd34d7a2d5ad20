using UnityEngine;

public class FullScreen : MonoBehaviour {

	public GUITexture Image;
	void Start () {
		// Covers the screen size read at start. Later resolution changes are not followed.
		Image.pixelInset = new Rect(0,0,Screen.width,Screen.height);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
