// Plain stand-in for the game network's Unity plug-in, not the service: no server and no
// dashboard. It keeps the best score of each leaderboard, the unlocked achievements and the
// social posts, and answers a post through the handler that the game registers.
using System.Collections.Generic;
using UnityEngine;

public class OpenFeint
{
	public enum eNotificationCategory
	{
		SocialNotifyUser
	}
	
	public enum eNotificationType
	{
		Info,
		Error
	}
	
	public delegate void NotificationEventHandler(string text, eNotificationCategory category, eNotificationType type);
	
	// Set by OpenFeintFacade.Init.
	public static bool initialized;
	
	public static DeviceOrientation dashboardOrientation;
	public static readonly List<string> socialPosts = new List<string>();
	public static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
	public static readonly HashSet<string> unlockedAchievements = new HashSet<string>();
	
	private static NotificationEventHandler notificationHandler;
	
	public static void SetNotificationHandler(NotificationEventHandler handler)
	{
		notificationHandler = handler;
	}
	
	public static void SetDashboardOrientation(DeviceOrientation orientation)
	{
		dashboardOrientation = orientation;
		System.Console.WriteLine("[game network] dashboard orientation " + orientation);
	}
	
	// The post goes through only while the service is initialised.
	public static void SendSocialNotification(string text)
	{
		socialPosts.Add(text);
		System.Console.WriteLine("[game network] social post: " + text);
		if(notificationHandler != null)
		{
			if(initialized)
			{
				notificationHandler("Posted: " + text, eNotificationCategory.SocialNotifyUser, eNotificationType.Info);
			}
			else
			{
				notificationHandler("Not posted, the service is not started", eNotificationCategory.SocialNotifyUser, eNotificationType.Error);
			}
		}
	}
	
	public static void SubmitScore(string leaderboardID, long score)
	{
		if(!bestScores.TryGetValue(leaderboardID, out long best) || score > best)
		{
			bestScores[leaderboardID] = score;
		}
	}
	
	public static void UnlockAchievement(string achievementID)
	{
		unlockedAchievements.Add(achievementID);
	}
	
	internal static void Reset()
	{
		initialized = false;
		dashboardOrientation = DeviceOrientation.Unknown;
		socialPosts.Clear();
		bestScores.Clear();
		unlockedAchievements.Clear();
		notificationHandler = null;
	}
}

public class OpenFeintFacade
{
	public void Init(string appName, string productKey, string productSecret, string appID, DeviceOrientation orientation)
	{
		OpenFeint.initialized = true;
	}
	
	public bool isInitialized()
	{
		return OpenFeint.initialized;
	}
	
	public void LaunchDashboard()
	{
		System.Console.WriteLine("[game network] dashboard opened");
	}
}
