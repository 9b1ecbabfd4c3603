// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call, and
// what the example and tests read of the engine's state. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
	public class MonoBehaviour {
	}

	public class GameObject {
		public readonly string name;
		public bool activeSelf = true;

		public GameObject( string name ) { this.name = name; }

		public void SetActive( bool value ) { activeSelf = value; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	/// <summary>
	/// Values live only in this static dictionary while the process runs, unlike Unity, which keeps
	/// them on disk between runs.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt( string key ) { return values.TryGetValue(key, out var value) ? value : 0; }
		public static void SetInt( string key, int value ) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Debug {
		public static void Log( object message ) { Console.WriteLine("Debug.Log: " + message); }
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>The level a script asked for, build index or scene name; null when none is asked.</summary>
		public static object requestedLevel;

		/// <summary>
		/// This stub only records and prints the request, which Engine then loads; Unity itself
		/// switches the scene.
		/// </summary>
		public static void LoadLevel( int index ) { Request(index); }
		public static void LoadLevel( string name ) { Request(name); }
		static void Request( object level ) {
			requestedLevel = level;
			Console.WriteLine("Application.LoadLevel: " + level);
		}

		public static void OpenURL( string url ) { Console.WriteLine("Application.OpenURL: " + url); }

		public static string dataPath				{ get { return UnityPath(Environment.CurrentDirectory, "Assets"); } }
		public static string persistentDataPath	{ get { return UnityPath(Environment.CurrentDirectory, "PersistentData"); } }
		public static string streamingAssetsPath	{ get { return UnityPath(dataPath, "StreamingAssets"); } }
		public static string temporaryCachePath	{ get { return UnityPath(Path.GetTempPath(), "UnityEngine"); } }
		static string UnityPath( string folder, string name ) { return Path.Combine(folder, name).Replace('\\', '/'); }
	}

	public enum AudioSpeakerMode {
		Raw, Mono, Stereo, Quad, Surround, Mode5point1, Mode7point1, Prologic
	}

	public struct AudioConfiguration {
		public AudioSpeakerMode speakerMode;
		public int dspBufferSize;
		public int sampleRate;
		public int numRealVoices;
		public int numVirtualVoices;
	}

	public static class AudioSettings {
		static AudioConfiguration current = new AudioConfiguration {
			speakerMode = AudioSpeakerMode.Stereo, dspBufferSize = 1024, sampleRate = 44100,
			numRealVoices = 16, numVirtualVoices = 256
		};
		static readonly Stopwatch clock = Stopwatch.StartNew();

		/// <summary>
		/// This stub always gives Stereo, unlike Unity, which reports the output device's mode.
		/// </summary>
		public static AudioSpeakerMode driverCapabilities { get { return AudioSpeakerMode.Stereo; } }
		public static double dspTime { get { return clock.Elapsed.TotalSeconds; } }

		public static AudioConfiguration GetConfiguration() { return current; }
		public static bool Reset( AudioConfiguration config ) {
			current = config;
			return true;
		}
	}
}
