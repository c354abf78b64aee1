// Stand-in for the plain parts of the Unity engine (UnityEngine): time, input, screen, preferences, the
// application, the console, and sound, animation and particle parts that print or keep what they are given.
// There is no sound device, renderer or GPU here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)StandIn.clock; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches { get { return StandIn.touches.ToArray(); } }

		public static bool GetKeyDown(KeyCode key) { return StandIn.keys.Contains(key); }

		public static float GetAxis(string axisName)
		{
			float value;
			return StandIn.axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return saved.TryGetValue(key, out v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { object v; return saved.TryGetValue(key, out v) && v is float f ? f : 0f; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetFloat(string key, float value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The scene changes at the end of the frame.
		public static void LoadLevel(int index) { StandIn.pendingLoad = index; }
		public static void LoadLevel(string name) { StandIn.pendingLoad = StandIn.IndexOf(name); }
		public static void Quit() { StandIn.QuitRequested = true; }

		// No browser here: the address is printed.
		public static void OpenURL(string url) { Debug.Log("open " + url); }
	}

	// Prints to standard output; the same message again right after is printed once, as a console collapses them.
	public static class Debug
	{
		internal static string last;

		public static void Log(object message)
		{
			string line = Convert.ToString(message);
			if (line == last) return;
			last = line;
			Console.WriteLine(line);
		}

		public static void LogError(object message) { Log("Error: " + message); }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("sound " + (clip ? clip.name : "(none)")); }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool b && b; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) && v is float f ? f : 0f; }

	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation) { playing = animation; return true; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class ParticleEmitter : Component
	{
		public float minEmission, maxEmission;
		public int particleCount { get; private set; }

		public void Emit() { particleCount += (int)Math.Round((minEmission + maxEmission) / 2); }
	}

	public class Camera : Behaviour
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class NavMeshAgent : Behaviour
	{
	}

	// Nothing is drawn: there is no renderer.
	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}
