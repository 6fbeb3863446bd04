// Plain stand-in for the offer wall's Android plug-in and its currency, "gravy", not the service:
// no offers and no server. The balance starts at 0, as for a player who has earned nothing, and
// only a test's own call sets it. Its answers reach the game as engine messages to the scene's
// objects, the way the plug-in's native side sends them.
using UnityEngine;

public static class TapjoyAndroid
{
	private static int tapPoints;
	
	public static void init(string appID, string secretKey)
	{
		System.Console.WriteLine("[offer wall] started");
	}
	
	public static void getTapPoints()
	{
		Answer("SetCurrentTapPoints", tapPoints);
	}
	
	// Nothing happens when the balance does not cover the amount.
	public static void spendTapPoints(int amount)
	{
		if(tapPoints >= amount)
		{
			tapPoints -= amount;
			Answer("TapjoyItemUnlockSuccessful", null);
		}
	}
	
	// Opening the wall earns nothing here.
	public static void showOffers()
	{
		System.Console.WriteLine("[offer wall] opened");
	}
	
	// For tests only.
	public static void SetTapPointsForTests(int amount)
	{
		tapPoints = amount;
	}
	
	internal static void Reset()
	{
		tapPoints = 0;
	}
	
	private static void Answer(string methodName, object value)
	{
		foreach(UnityEngine.Object found in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
		{
			((GameObject)found).SendMessage(methodName, value);
		}
	}
}
