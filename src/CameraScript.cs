/*
 * Sets the shared camera reference on waking, then switches the game cameras on or off together,
 * or the HUD camera alone.
 */
using UnityEngine;


public class CameraScript : BaseObjectScript
{
	public GameObject hudCamGameObj;
	public GameObject titleCamGameObj;
	// The cameras that draw the level behind the menus.
	public GameObject[] gameCamGameObjs;
	
	void Awake()
	{
		theCameraScript = this;
	}
	
	public void SetCamerasEnabled(bool enabled)
	{
		foreach(GameObject camObj in gameCamGameObjs)
		{
			camObj.camera.enabled = enabled;
		}
	}
	
	public void SetHudEnabled(bool enabled)
	{
		hudCamGameObj.camera.enabled = enabled;
	}
}
