using UnityEngine;


// The head the kamikaze wears: type 0 is none, 1–3 are hero heads and 4–6 enemy heads.
public class HeadsScript : BaseObjectScript
{
	// heads[n] is the head object of type n; heads[0] stays empty.
	public GameObject[] heads;
	public Vector3 detachedHeadVelocity = new Vector3(2f, 12f, 0f);
	
	private int headType;
	
	void Awake()
	{
		theHeadsScript = this;
	}
	
	public void SetHeadType(int type)
	{
		headType = type;
		int counter = 1;
		for(; counter < heads.Length; counter++)
		{
			heads[counter].renderer.enabled = (counter == headType);
		}
	}
	
	public void ResetHead()
	{
		SetHeadType(0);
	}
	
	public bool IsAnyHeadActive()
	{
		return headType != 0;
	}
	
	public bool IsHeroHeadActive()
	{
		return headType >= 1 && headType <= 3;
	}
	
	public bool IsEnemyHeadActive()
	{
		return headType >= 4 && headType <= 6;
	}
	
	// A copy of the worn head flies off; the kamikaze keeps its head type until it is reset.
	public void CloneAndDetachHead()
	{
		if(headType == 0)
		{
			return;
		}
		GameObject tempObj = Instantiate(heads[headType]) as GameObject;
		tempObj.transform.parent = null;
		tempObj.GetComponent<Rigidbody>().velocity = detachedHeadVelocity;
	}
	
	// The worn head comes off.
	public void DetachHead()
	{
		CloneAndDetachHead();
		SetHeadType(0);
	}
}
