using UnityEngine;


// The game's scripts reach each other through these references; each script sets its own when it
// wakes.
public class BaseObjectScript : MonoBehaviour
{
	public static MainScript mainScript;
	public static PlayerScript thePlayerScript;
	public static CameraScript theCameraScript;
	public static HeadsScript theHeadsScript;
	public static HUDScript_SS theHudScript;
	public static LeaderboardScript theLeaderboardScript;
	public static AchievementScript theAchievementScript;
	public static RandomGeneratorScript theRandomGeneratorScript;
	public static SamScript theSamScript;
}
