using UnityEngine;


public partial class HUDScript_SS
{
	void Awake()
	{
		BaseObjectScript.theHudScript = this;
	}
	
	// The social post went through, so the post button goes.
	public void FacebookPostSuccess()
	{
		showSocialNetworkButton = false;
		AddSystemMessage("Your score was posted to Facebook and Twitter");
	}
}
