/*
 * Applies a serializable audio configuration to Unity's audio engine and reports the engine's live
 * settings. It also provides path helpers that treat a path as an array of '/'-separated segments.
 * These resolve a few fixed locations once in a static constructor and convert between the
 * platform separator and '/'. They build common prefixes, relative paths and joined paths by
 * splitting strings into segments, working on the arrays, and joining the result back with '/'.
 * Each segment routine relies on one prefix comparison that finds where two sequences first
 * differ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Extensions
{
	#region Sound

	/// <summary>
	/// Serializable Sound Configuration. Use this instead of AudioConfiguration
	/// </summary>
	[Serializable]
	public class AudioSettingsEx
	{
		// - Static Functions
		public static void Set( AudioSettingsEx audioEngine )
		{
			// Get defaults from Unity AudioEngine
			var audioSettings = AudioSettings.GetConfiguration();

			// Change dspBufferSize first to minimize crash
			if (audioEngine.forceDSPBuffer)
			{
				audioSettings.dspBufferSize = audioEngine.dspBufferSize;
			}

			// Apply the configured values
			audioSettings.speakerMode       = audioEngine.forceDriverDefaults ? AudioSettings.driverCapabilities : audioEngine.speakerMode;
			audioSettings.sampleRate        = audioEngine.sampleRate;
			audioSettings.numRealVoices     = audioEngine.realVoiceCount;
			audioSettings.numVirtualVoices  = audioEngine.virtualVoiceCount;

			// Reset hands the whole modified configuration to the engine in one call.
			AudioSettings.Reset(audioSettings);
		}

		public static new string ToString()
		{
			// Reads the engine's live configuration rather than any instance's fields, producing
			// one "label: value" line per setting joined with \n.
			var result	= new List<string> ();
			var sound	= AudioSettings.GetConfiguration();

			result.Add(string.Format("System Audio Driver Speaker Capablity: {0}",
					AudioSettings.driverCapabilities));
			result.Add(string.Format("Unity Program Speaker Capability: {0}",
					sound.speakerMode));
			result.Add(string.Format("Mixer Sample Output Rate: {0} Khz",
					sound.sampleRate));
			result.Add(string.Format("DSP Buffer Size: {0}",
					sound.dspBufferSize));
			result.Add(string.Format("Number of Real Voices: {0}",
					sound.numRealVoices));
			result.Add(string.Format("Number of Virtual Voices: {0}",
					sound.numVirtualVoices));
			result.Add(string.Format("DSP Time: {0}",
					AudioSettings.dspTime));

			return string.Join("\n", result.ToArray());
		}

		// - Serialized Fields
		[SerializeField] bool forceDriverDefaults	= false;
		/// <summary>
		/// Unless forceDSPBuffer is true, dspBufferSize is never applied and the engine keeps its
		/// current buffer size.
		/// </summary>
		[SerializeField] bool forceDSPBuffer		= false;
                         
		[SerializeField] AudioSpeakerMode speakerMode	= AudioSpeakerMode.Mode5point1;
		/// <summary>
		/// Defaults give 48000 Hz output, a 256-sample DSP buffer, 32 real voices and 512 virtual
		/// voices.
		/// </summary>
		[SerializeField] int sampleRate				= 48000;
		[SerializeField] int dspBufferSize			= 256;
		[SerializeField] int realVoiceCount			= 32;
		[SerializeField] int virtualVoiceCount		= 512;
	}

	#endregion

	#region System

	public static class
	PathEx
	{

		/// <summary>
		/// Numbering starts at 1, so default(Special), which is 0, matches no case in GetPath and
		/// makes it throw.
		/// </summary>
		public enum Special : int {
			Root = 1,
			Project,
			AssetDatabase,
			Asset,
			Save,
			Streaming,
			Temporary
		}


		public static readonly string PlatformDelimiter	= Path.DirectorySeparatorChar.ToString();
		public const string UnityDelimiter		= "/";
		public const string ParentDirectory		= "..";
		public static readonly string RootPath;
		public static readonly string ProjectPath;
		public static readonly string DatabasePath;
		// - C-Tor
		static PathEx ()
		{
			// Locations come from the process working directory when PathEx is first used.
			// ProjectPath is that directory's parent, and RootPath is its root with separators
			// removed, so C:\ becomes C:.
			DatabasePath = PlatformToUnity(Environment.CurrentDirectory);
			var projectInfo	= Directory.GetParent(DatabasePath);

			ProjectPath = PlatformToUnity(projectInfo.FullName);
			RootPath	= projectInfo.Root.FullName.Replace(PlatformDelimiter,string.Empty);
		}

		// - Helper Functions
		private static void Swap<T>(ref T lhs, ref T rhs) { var v = lhs; lhs = rhs; rhs = v; }
		private static T[] Append<T>(this T[] first, params T[] second) {
			var result = new T[first.Length + second.Length];
			first.CopyTo(result, 0); second.CopyTo(result, first.Length); return result;
		}
		/// <summary>
		/// Returns the first index where the sequences differ, or the shorter length when one is a
		/// prefix of the other. The swap reorders only the local parameters, so the callers' arrays
		/// are untouched. For [a,b,c] and [a,d] it returns 1.
		/// </summary>
		private static int MismatchIndex<T>(T[] first, T[] second) {
			if (first.Length > second.Length) Swap(ref first, ref second);
			for (int i = 0; i < first.Length; i++) if (!first[i].Equals(second[i])) return i;
			return first.Length;
		}

		// - General Functions
		public static T[] GetCommon<T>( T[] first, T[] second ) {
			int commonIndex	= MismatchIndex(first, second);
			return first.Take(commonIndex).ToArray();
		}


		// - Delimiter Commands

		public static string PlatformToUnity( string path ) {
			return path.Replace(PlatformDelimiter, UnityDelimiter);
		}
		public static string UnityToPlatform( string path ) {
			return path.Replace(UnityDelimiter, PlatformDelimiter);
		}


		// - Special Descriptors

		public static string GetPath( Special specialPath ) {
			switch (specialPath) {
				case Special.Root:			return RootPath;
				case Special.Project:		return ProjectPath;
				case Special.AssetDatabase:	return DatabasePath;
				case Special.Asset:			return Application.dataPath;
				case Special.Save:			return Application.persistentDataPath;
				case Special.Streaming:		return Application.streamingAssetsPath;
				case Special.Temporary:		return Application.temporaryCachePath;
			}
			throw new Exception("Invalid SpecialFolder value, or no value available.");
		}


		// - Path Descriptors

		public static string GetPath( string[] directorySequence ) {
			return directorySequence.Length == 0 ? string.Empty : string.Join(UnityDelimiter, directorySequence);
		}
		public static string[] GetDirectorySequence( string path ) {
			// A leading '/' produces an empty first segment, and null or empty input gives zero
			// segments.
			return string.IsNullOrEmpty(path) ? new string[0] : path.Split(UnityDelimiter.ToCharArray());
		}
		public static string[] GetDirectorySequence( Special specialPath ) {
			var path = GetPath(specialPath);
			return string.IsNullOrEmpty(path) ? new string[0] : path.Split(UnityDelimiter.ToCharArray());
		}


		// - Operational Functions

		public static string[] MakeRelative( string[] parent, string[] target ) {
			// Adds one '..' per segment of target past the shared prefix, then appends parent's
			// remaining segments. For parent [a,b,c] and target [a,d] the prefix length is 1,
			// giving ['..','b','c'].
			int commonIndex		= MismatchIndex(parent, target);
			var parentRemainder	= parent.Skip (commonIndex).ToArray();
			var targetRemainder	= target.Skip(commonIndex).ToArray();
			var relativePath	= targetRemainder.Select(pDirectory => ParentDirectory).ToArray();

			relativePath = Concat(relativePath, parentRemainder);

			return relativePath;
		}
		public static string MakeRelative( string parent, string target ) {

			if (parent == target) return string.Empty;
			var parentDirectory	= GetDirectorySequence(parent);
			var targetDirectory	= GetDirectorySequence(target);

			var relativeSeq	= MakeRelative(parentDirectory, targetDirectory);
			var relativePath= GetPath(relativeSeq);

			return relativePath;
		}
		public static string MakeRelative( Special parent, Special target ) {

			if (parent == target) return string.Empty;
			var parentDirectory	= GetPath(parent);
			var targetDirectory	= GetPath(target);

			return MakeRelative(parentDirectory, targetDirectory);
		}

		public static string[] Concat( string[] first, params string[] second ) {
			return first.Append(second);
		}
		public static string Concat( params string[] paths ) {
			return GetPath(paths);
		}
		public static string Concat( Special first, params string[] paths ) {
			// The special location becomes the first element, so Concat(Special.Save, "a", "b")
			// yields persistentDataPath + "/a/b".
			var pathSeq	= new[] {GetPath(first)};
			pathSeq	= pathSeq.Append(paths);

			return GetPath(pathSeq);
		}

		public static string GetCommon( string first, string second ) {

			// Identical inputs return the first unchanged. For "a/b/c" and "a/b/d" the result is
			// "a/b", and paths sharing no segment give an empty string.
			if (first == second) return first;
			var firstDirectory	= GetDirectorySequence(first);
			var secondDirectory	= GetDirectorySequence(second);


			var common		= GetCommon(firstDirectory, secondDirectory);
			var parentPath	= GetPath(common);

			return parentPath;
		}
		public static string[] GetCommon( string[][] paths ) {
			var parentDirectory	= paths.FirstOrDefault() ?? new string[0];
			foreach (var path in paths) {
				// The first path seeds the result and each path narrows it, so a pair that shares no
				// segment leaves it empty. An empty input returns zero segments.
				parentDirectory = GetCommon(parentDirectory, path);
			}
			return parentDirectory;
		}
		public static string GetCommon( string[] paths ) {
			// Splits every path, narrows to the segments they all share, then joins the result
			// with '/'.
			var	splitPaths		= paths.Select(path => GetDirectorySequence(path)).ToArray();
			var parentDirectory	= GetCommon(splitPaths);

			return GetPath(parentDirectory);
		}

	}

	#endregion
}
