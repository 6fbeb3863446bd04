using UnityEngine;


// Builds the run up to the castle at the level's end.
public class RandomGeneratorScript : BaseObjectScript
{
	// A level with no castle reads back this far away, past any run, so the HUD hides its meter.
	private const float noCastleDistance = 99999f;
	
	// The castle is loaded once the player is this close to it.
	public float castleLoadDistance = 50f;
	
	private float castleDistance = noCastleDistance;
	
	void Awake()
	{
		theRandomGeneratorScript = this;
	}
	
	// A distance of -1 means the level has no castle.
	public void SetCastleDistance(float distance)
	{
		if(distance < 0f)
		{
			castleDistance = noCastleDistance;
		}
		else
		{
			castleDistance = distance;
		}
	}
	
	public float GetCastleDistance()
	{
		return castleDistance;
	}
	
	public bool GetIsCastleLoaded()
	{
		return castleDistance - thePlayerScript.transform.position.x < castleLoadDistance;
	}
}
