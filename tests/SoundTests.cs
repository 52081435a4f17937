/*
 * Checks the audio scripts on faked AudioSources. It covers which AudioManager keeps its child
 * source on as managers are added, the periodic UpdateSounds pulse, one-off and delayed playback,
 * SoundCorrection's volume switch, and Audio3D following its former parent and dying with it. It
 * also checks the PNG files that ScreenShot and Model2Sprite write.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : Scene
{
	/// <summary>
	/// A manager at x on the axis, with a source of its own plus a child source; Second returns the
	/// second source found under it.
	/// </summary>
	static AudioManager Manager(float x)
	{
		GameObject go = Make("sound", new Vector3(x, 0, 0));
		go.AddComponent<AudioSource>();
		new GameObject("source").AddComponent<AudioSource>().transform.parent = go.transform;
		return go.AddComponent<AudioManager>();
	}

	static AudioSource Second(AudioManager m) { return m.GetComponentsInChildren<AudioSource>()[1]; }

	[Fact]
	public void OnlyTheNearestAudioManagerStaysAudible()
	{
		// With the player at the origin, only the child source of the manager at 5 is expected to
		// stay enabled, and the root source of the one at 4 stays on. A fourth manager at 3 then
		// turns off the one at 5.
		AudioManager.playerPos = Vector3.zero;
		AudioManager far = Manager(10), near = Manager(5), close = Manager(4);
		Host.Frame();
		Assert.False(Second(far).enabled);
		Assert.True(Second(near).enabled);
		Assert.False(Second(close).enabled);
		Assert.True(close.GetComponent<AudioSource>().enabled);
		Manager(3);
		Host.Frame();
		Assert.False(Second(near).enabled);

		// With Config.audioManager off, AudioManager and UpdateSounds both remove themselves
		// within a frame; finally restores the flag for later tests.
		Config.audioManager = false;
		try
		{
			GameObject off = new GameObject("off");
			off.AddComponent<AudioManager>();
			off.AddComponent<UpdateSounds>();
			Host.Frame();
			Assert.Null(off.GetComponent<AudioManager>());
			Assert.Null(off.GetComponent<UpdateSounds>());
		}
		finally
		{
			Config.audioManager = true;
		}
	}

	[Fact]
	public void SoundsPulsePlayAndFollow()
	{
		new GameObject("update").AddComponent<UpdateSounds>();
		GameObject correction = new GameObject("correction");
		AudioSource source = correction.AddComponent<AudioSource>();
		SoundCorrection sc = correction.AddComponent<SoundCorrection>();
		sc.crawl = new AudioClip();
		RandomSound random = new GameObject("random").AddComponent<RandomSound>();
		random.gameObject.AddComponent<AudioSource>();
		random.sounds = new[] { new AudioClip(), new AudioClip() };
		SchoolAlarm alarm = new GameObject("alarm").AddComponent<SchoolAlarm>();
		alarm.gameObject.AddComponent<AudioSource>();
		GameObject parent = Make("parent", new Vector3(1, 2, 3));
		GameObject follower = new GameObject("audio3d");
		follower.transform.parent = parent.transform;
		follower.AddComponent<Audio3D>();
		int pulses = 0;
		// Over 200 frames isUpdate is true on exactly 3 of them. RandomSound plays one of its two
		// clips once, and SchoolAlarm starts only after 3 more seconds.
		for (int i = 0; i < 200; i++)
		{
			Host.Frame();
			if (UpdateSounds.isUpdate) pulses++;
		}
		Assert.Equal(3, pulses);
		Assert.Contains(random.audio.played.Single(), random.sounds);
		Assert.False(alarm.audio.isPlaying);
		Host.Run(3);
		Assert.True(alarm.audio.isPlaying);

		// setVolume below 1 changes only the volume; at 1 it also loads crawl and plays it.
		sc.setVolume(0.5f);
		Assert.Equal(0.5f, source.volume);
		Assert.False(source.isPlaying);
		sc.setVolume(1);
		Assert.Same(sc.crawl, source.clip);
		Assert.True(source.isPlaying);

		// Audio3D leaves its parent but still copies that parent's position each frame, and it
		// destroys itself within 0.1 s once the parent is gone.
		Assert.Null(follower.transform.parent);
		parent.transform.position = new Vector3(5, 5, 5);
		Host.Frame();
		Assert.Equal(new Vector3(5, 5, 5), follower.transform.position);
		Object.Destroy(parent);
		Host.Run(0.1f);
		Assert.False(follower);
	}

	/// <summary>
	/// Reads the PNG signature from the first 4 bytes and the big-endian IHDR width from bytes 16
	/// to 19; a width of 800 is stored as the bytes 0, 0, 3, 32.
	/// </summary>
	static void IsPng(string file, int width)
	{
		byte[] png = File.ReadAllBytes(file);
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
		Assert.Equal(width, png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]);
	}

	[Fact]
	public void ScreenShotWritesAFrameAPngIntoANewFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "shots" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		try
		{
			new GameObject("shot").AddComponent<ScreenShot>().folder = folder;
			new GameObject("sprite").AddComponent<Model2Sprite>();
			Host.Frame();
			Host.Frame();
			Assert.Equal(25, Time.captureFramerate);
			// The shots land in the folder with 1 appended to its name, at a capture rate of 25,
			// while SavedScreen.png sits one level above Application.dataPath.
			Assert.Equal(new[] { "0001 shot.png", "0002 shot.png" }, Directory.GetFiles(folder + "1").Select(Path.GetFileName).OrderBy(n => n));
			IsPng(Path.Combine(folder + "1", "0001 shot.png"), 800);
			IsPng(Path.Combine(Application.dataPath, "..", "SavedScreen.png"), 800);
		}
		finally
		{
			// Both folders are deleted: the one created here and the one the shots went into.
			Directory.Delete(folder, true);
			Directory.Delete(folder + "1", true);
		}
	}
}
