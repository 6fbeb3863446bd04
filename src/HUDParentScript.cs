using UnityEngine;


// Base of the HUD scripts.
public abstract class HUDParentScript : BaseObjectScript
{
	protected virtual void Start()
	{
	}
	
	protected virtual void Update()
	{
	}
	
	public abstract bool SetValue_Child(int type, float value);
}
