using UnityEngine;


// One slot of the HUD's floating score texts.
public struct FloatingScoreInfo
{
	public string theText;
	public Vector2 pos;
	public float lifetime;
	public float lifetimeMax;
	public bool useAltColor;
	public Color myColor;
	public Color myShadowColor;
	
	// Leaves the slot empty and already expired, so it is not drawn.
	public void Init()
	{
		theText = string.Empty;
		pos = new Vector2(0f, 0f);
		lifetime = -1f;
		lifetimeMax = 1f;
		useAltColor = false;
		myColor = Color.white;
		myShadowColor = Color.black;
	}
}
