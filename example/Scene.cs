/*
 * Builds the scene the game's scripts expect. Build resets the player loop, fixes an 800 by 480
 * landscape screen, creates an object for each script and fills the public fields those scripts
 * read. BuildHud then does the same for the HUD and returns its script. Each helper creates or
 * extends one object, and all but Tagged return it so calls can nest. Art and sounds carry only
 * their names, which is what show prints for them.
 */
using System.Reflection;
using UnityEngine;


// What the game's scene holds, built from blank placeholders: an object for each script with its
// fields set, and the HUD with everything it reads.
public static class Scene
{
	public static HUDScript_SS Build()
	{
		PlayerLoop.Reset();
		// With the stub camera's orthographic size of 5, this height makes one world unit 48
		// pixels (480 / 10), the scale every object placed below is seen at.
		Screen.width = 800;
		Screen.height = 480;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
		
		GameObject mainObj = new GameObject("Main");
		MainScript main = mainObj.AddComponent<MainScript>();
		main.soundSource = mainObj.AddComponent<AudioSource>();
		main.musicSource = WithSound(new GameObject("Music"), "music");
		// Clips sound0 to sound28; PlayThisSound indexes this array with its sound id, so ids run
		// 0 to 28.
		main.sounds = new AudioClip[29];
		for(int i = 0; i < main.sounds.Length; i++)
		{
			main.sounds[i] = new AudioClip { name = "sound" + i };
		}
		
		GameObject playerObj = new GameObject("Player");
		playerObj.AddComponent<Rigidbody>();
		playerObj.AddComponent<PlayerScript>().attackSound = WithSound(playerObj, "attack");
		
		CameraScript cameras = new GameObject("Cameras").AddComponent<CameraScript>();
		cameras.hudCamGameObj = WithCamera("HudCamera");
		cameras.titleCamGameObj = WithCamera("TitleCamera");
		cameras.gameCamGameObjs = new GameObject[] { WithCamera("GameCamera") };
		
		HeadsScript heads = new GameObject("Heads").AddComponent<HeadsScript>();
		// Seven slots let head types 1 to 6 index directly; slot 0 stays null, which is why this
		// loop and SetHeadType both start at 1.
		heads.heads = new GameObject[7];
		for(int i = 1; i < heads.heads.Length; i++)
		{
			heads.heads[i] = Placed("head" + i, 0f, 1.5f);
			heads.heads[i].AddComponent<Rigidbody>();
			heads.heads[i].renderer.enabled = false;
		}
		
		new GameObject("Leaderboard").AddComponent<LeaderboardScript>();
		new GameObject("Achievements").AddComponent<AchievementScript>();
		new GameObject("RandomGenerator").AddComponent<RandomGeneratorScript>();
		GameObject samObj = new GameObject("Sam");
		samObj.AddComponent<SamScript>().barkSound = WithSound(samObj, "sam_bark");
		
		// The skybox carries its mesh renderer itself; the four level pieces keep theirs in a
		// child named after the tag plus _mesh.
		Tagged("Skybox_bg", false);
		Tagged("Terrain", true);
		Tagged("TerrainPreGap", true);
		Tagged("Desert", true);
		Tagged("Jungle", true);
		
		return BuildHud();
	}
	
	private static HUDScript_SS BuildHud()
	{
		HUDScript_SS hud = new GameObject("HUD").AddComponent<HUDScript_SS>();
		
		// Each text style has a font of its own size.
		hud.SmallTextStyle = Style("small", 14);
		hud.MediumTextStyle = Style("medium", 18);
		hud.LargeTextStyle = Style("large", 22);
		hud.HugeBoinkTextStyle = Style("hugeBoink", 40);
		hud.LargeBoinkTextStyle = Style("largeBoink", 30);
		hud.RegularButtonTextStyle = Style("regularButton", 26);
		hud.ButtonStyle_A = Style("buttonA", 24);
		hud.blankStyle = Style("blank", 12);
		
		// Every texture and material field gets a placeholder named after it.
		foreach(FieldInfo field in typeof(HUDScript_SS).GetFields())
		{
			// GetFields with no flags gives public fields only, and only those declared exactly as
			// Texture or Material are filled, each named after its field, so show prints a texture
			// by its field name.
			if(field.FieldType == typeof(Texture))
			{
				field.SetValue(hud, new Texture { name = field.Name });
			}
			else if(field.FieldType == typeof(Material))
			{
				field.SetValue(hud, new Material { name = field.Name });
			}
		}
		
		hud.titleContainer = Animated(new GameObject("titleContainer"), "title_intro", "title_show", "title_hide");
		hud.bombLogo = Animated(new GameObject("bombLogo"), "bomb_logo_intro", "bomb_logo_show", "bomb_logo_hide");
		hud.bombLogoKamikaze = Animated(new GameObject("bombLogoKamikaze"), "kamikaze_logo_show", "kamikaze_logo_hide", "kamikaze_attack", "kamikaze_idle_flex");
		// A 3 by 4 by 2 box at (0, -0.5) covers x from -1.5 to 1.5 and y from -2.5 to 1.5, where a
		// ray cast along +z from a camera point meets it.
		Collider bombBack = Placed("bombBack", 0f, -0.5f).AddComponent<Collider>();
		bombBack.size = new Vector3(3f, 4f, 2f);
		bombBack.transform.parent = hud.bombLogoKamikaze.transform;
		hud.playerHudSquibs = Animated(new GameObject("playerHudSquibs"), "kamikaze_squibber_hidden", "kamikaze_squibber_explode_slow", "kamikaze_squibber_explode_slowB", "kamikaze_squibber_explode_slowC", "kamikaze_squibber_explode_rotation_only");
		
		// Through the title camera: Play at (170, 180) and Stats at (150, 288) on the left, Info and
		// Heads opposite them on the right, and the game-network button in the lower left corner.
		hud.playButtonMarker = Placed("playButtonMarker", -3.125f, 1.25f);
		hud.statsButtonMarker = Placed("statsButtonMarker", -3.125f, -1f);
		hud.moreGamesButtonMarker = Placed("moreGamesButtonMarker", -7.9f, -3f);
		
		hud.rageMeter = Animated(Placed("rageMeter", -6f, 3f), "rage_meter_bounce");
		hud.explosion_meter = Placed("explosion_meter", -6f, 3f);
		hud.objectiveMarker = Placed("objectiveMarker", -7.5f, 3f);
		hud.pause_and_health_container = new GameObject("pause_and_health_container");
		// Five icons spaced 0.8 units from x -7.5, so the last sits at -4.3; at 48 pixels a unit
		// they are 38.4 pixels apart.
		hud.health_icons = new GameObject[5];
		for(int i = 0; i < hud.health_icons.Length; i++)
		{
			hud.health_icons[i] = Placed("health_icon" + i, -7.5f + i * 0.8f, 4.3f);
		}
		hud.health_icon_animator = Animated(new GameObject("health_icon_animator"), "health_icon_damaged", "health_icon_1up");
		Placed("health_icon_animator_mesh", 0f, 0f).transform.parent = hud.health_icon_animator.transform;
		
		hud.objectiveObj_animator = Animated(new GameObject("objectiveObj_animator"), "objective_bounce");
		// Setting the default clip lets the parameterless Play, which looks the state up by
		// clip.name, start objective_bounce.
		hud.objectiveObj_animator.animation.clip = new AnimationClip { name = "objective_bounce" };
		hud.objectiveObj_cactus = Placed("objectiveObj_cactus", -7.5f, 3f);
		hud.objectiveObj_jungleLog = Placed("objectiveObj_jungleLog", -7.5f, 3f);
		hud.objectiveObj_missile = Placed("objectiveObj_missile", -7.5f, 3f);
		hud.objectiveObj_bomb = Placed("objectiveObj_bomb", -7.5f, 3f);
		hud.objectiveObj_puntable = Placed("objectiveObj_puntable", -7.5f, 3f);
		hud.objectiveObj_sam = Placed("objectiveObj_sam", -7.5f, 3f);
		
		// WithSound returns the AudioSource, so .gameObject gets back the firework object.
		hud.fireworkObj = WithSound(Placed("firework", 0f, 0f), "firework").gameObject;
		hud.fireworkObj.renderer.material = new Material { name = "firework" };
		hud.fireworkObj.AddComponent<ParticleAnimator>();
		hud.fireworkObj.AddComponent<ParticleEmitter>();
		hud.fadeObj = Placed("fadeObj", 0f, 0f);
		hud.fadeObj.renderer.material = new Material { name = "fade" };
		
		return hud;
	}
	
	private static GUIStyle Style(string fontName, int size)
	{
		// Only the font is set; the stub's CalcSize gives half its size per character and its size
		// per line, so size 14 makes "Play" 28 by 14 points.
		return new GUIStyle { font = new Font { name = fontName, size = size } };
	}
	
	// An object with a blank mesh at a point of the title and HUD cameras' view.
	private static GameObject Placed(string name, float x, float y)
	{
		GameObject obj = new GameObject(name);
		obj.AddComponent<MeshRenderer>();
		obj.transform.position = new Vector3(x, y, 0f);
		return obj;
	}
	
	private static GameObject WithCamera(string name)
	{
		GameObject obj = new GameObject(name);
		obj.AddComponent<Camera>();
		// z -10 puts the camera behind objects placed at z 0, which rays cast along +z then reach;
		// x and y of 0 put the world origin at screen centre.
		obj.transform.position = new Vector3(0f, 0f, -10f);
		return obj;
	}
	
	private static AudioSource WithSound(GameObject obj, string clipName)
	{
		AudioSource source = obj.AddComponent<AudioSource>();
		source.clip = new AudioClip { name = clipName };
		return source;
	}
	
	// Each clip is a blank placeholder one second long.
	private static GameObject Animated(GameObject obj, params string[] clipNames)
	{
		Animation animation = obj.AddComponent<Animation>();
		foreach(string clipName in clipNames)
		{
			// Clip and state share one name, the string that Play, CrossFade and IsPlaying take.
			animation.AddClip(new AnimationClip { name = clipName }, clipName);
		}
		return obj;
	}
	
	// A tagged object with a blank mesh under it.
	private static void Tagged(string tag, bool meshInChild)
	{
		GameObject obj = new GameObject(tag);
		obj.tag = tag;
		if(meshInChild)
		{
			Placed(tag + "_mesh", 0f, 0f).transform.parent = obj.transform;
		}
		else
		{
			obj.AddComponent<MeshRenderer>();
		}
	}
}
