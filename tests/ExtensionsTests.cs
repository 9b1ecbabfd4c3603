/*
 * Checks the audio and path helpers against the stub engine. The audio tests reset the engine's
 * live configuration before each test, call Set with default settings or with one field changed by
 * reflection, and read the configuration back. The path tests compare the results of splitting,
 * joining, relative and common-part calls on slash-separated paths.
 */
using System;
using Extensions;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AudioSettingsExTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test; the dsp
	/// buffer of 1024 set here is the value the default-settings test expects to survive.
	/// </summary>
	public AudioSettingsExTests() {
		AudioSettings.Reset(new AudioConfiguration {
			speakerMode = AudioSpeakerMode.Stereo, dspBufferSize = 1024, sampleRate = 44100,
			numRealVoices = 16, numVirtualVoices = 256
		});
	}

	// Sets a serialized field as the engine's serializer does.
	static AudioSettingsEx With( string field, object value ) {
		var settings = new AudioSettingsEx();
		// GetField gives null for a name that does not match a non-public instance field, and
		// SetValue then throws, so a renamed field fails the test at once.
		typeof(AudioSettingsEx).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(settings, value);
		return settings;
	}

	[Fact]
	public void Set_applies_the_serialized_defaults_and_keeps_the_engine_dsp_buffer() {
		AudioSettingsEx.Set(new AudioSettingsEx());

		var config = AudioSettings.GetConfiguration();
		Assert.Equal(AudioSpeakerMode.Mode5point1, config.speakerMode);
		Assert.Equal(48000, config.sampleRate);
		Assert.Equal(32, config.numRealVoices);
		Assert.Equal(512, config.numVirtualVoices);
		// 1024 is the constructor's value, so with default settings the engine's buffer is left as
		// it was, while speaker mode, rate and voices take 5.1, 48000, 32 and 512.
		Assert.Equal(1024, config.dspBufferSize);
	}

	[Fact]
	public void Set_takes_the_dsp_buffer_and_the_driver_speaker_mode_only_when_forced() {
		// Forcing the buffer gives 256 and leaves the 5.1 mode; forcing driver defaults then gives
		// whatever driverCapabilities reports, which is Stereo in the stub.
		AudioSettingsEx.Set(With("forceDSPBuffer", true));
		Assert.Equal(256, AudioSettings.GetConfiguration().dspBufferSize);
		Assert.Equal(AudioSpeakerMode.Mode5point1, AudioSettings.GetConfiguration().speakerMode);

		AudioSettingsEx.Set(With("forceDriverDefaults", true));
		Assert.Equal(AudioSettings.driverCapabilities, AudioSettings.GetConfiguration().speakerMode);
	}

	[Fact]
	public void ToString_reports_the_live_configuration() {
		AudioSettingsEx.Set(new AudioSettingsEx());

		// The report is read after Set, so it shows the live values: the 1024 buffer kept from the
		// engine, and the rest from the defaults.
		var report = AudioSettingsEx.ToString();
		Assert.Contains("Unity Program Speaker Capability: Mode5point1", report);
		Assert.Contains("Mixer Sample Output Rate: 48000 Khz", report);
		Assert.Contains("DSP Buffer Size: 1024", report);
		Assert.Contains("Number of Virtual Voices: 512", report);
	}
}

public class PathExTests {
	[Fact]
	public void GetPath_of_a_special_folder_and_the_throw_for_none() {
		Assert.Equal(Application.dataPath, PathEx.GetPath(PathEx.Special.Asset));
		Assert.Equal(Environment.CurrentDirectory.Replace(System.IO.Path.DirectorySeparatorChar, '/'), PathEx.GetPath(PathEx.Special.AssetDatabase));
		// default(PathEx.Special) is the enum's zero value, which no special folder is expected to
		// answer to.
		Assert.Throws<Exception>(() => PathEx.GetPath(default(PathEx.Special)));
	}

	[Fact]
	public void Paths_split_and_join() {
		// A leading slash gives an empty first part, while an empty path gives no parts at all.
		Assert.Equal(new[] { "", "a", "b" }, PathEx.GetDirectorySequence("/a/b"));
		Assert.Empty(PathEx.GetDirectorySequence(""));
		Assert.Equal("a/b", PathEx.GetPath(new[] { "a", "b" }));
		Assert.Equal(new[] { "a", "b", "c" }, PathEx.Concat(new[] { "a" }, "b", "c"));
		Assert.Equal("a/b", PathEx.Concat("a", "b"));
		Assert.Equal(Application.dataPath + "/x/y", PathEx.Concat(PathEx.Special.Asset, "x", "y"));
	}

	[Fact]
	public void MakeRelative_climbs_from_the_target_to_the_parent() {
		// From a/d, one .. climbs to the shared a and b/c leads down; in the array case the target
		// has two folders, c and d, below the shared a, so there are two .. steps.
		Assert.Equal("../b/c", PathEx.MakeRelative("a/b/c", "a/d"));
		Assert.Equal(string.Empty, PathEx.MakeRelative("a/b", "a/b"));
		Assert.Equal(new[] { "..", "..", "b" }, PathEx.MakeRelative(new[] { "a", "b" }, new[] { "a", "c", "d" }));
		// ../Assets holds only if Save sits one folder below the same parent as Asset.
		Assert.Equal("../Assets", PathEx.MakeRelative(PathEx.Special.Asset, PathEx.Special.Save));
		Assert.Equal(string.Empty, PathEx.MakeRelative(PathEx.Special.Save, PathEx.Special.Save));
	}

	[Fact]
	public void GetCommon_of_two_paths_and_of_several() {
		// The common part is taken in whole segments: a/b/c and a/b/d share a/b, and over several
		// paths only the part shared by all of them, a, is left.
		Assert.Equal("a/b", PathEx.GetCommon("a/b/c", "a/b/d"));
		Assert.Equal("a", PathEx.GetCommon("a/b", "a"));
		Assert.Equal("a", PathEx.GetCommon(new[] { "a/b/c", "a/b/d", "a/x" }));
		// A pair that shares nothing leaves nothing common to all the paths.
		Assert.Equal(string.Empty, PathEx.GetCommon(new[] { "a/b", "x/y", "x/z" }));
	}
}
