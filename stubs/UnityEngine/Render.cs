// Part of the engine stand-in (UnityEngine): what a renderer, the GUI, animation and audio would show, kept and not drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];
		[NonSerialized] bool instanced;

		/// <summary>The renderer's own copies of its materials, made at first use.</summary>
		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					instanced = true;
					Material[] own = new Material[Math.Max(1, sharedMaterials.Length)];
					for (int i = 0; i < own.Length; i++)
						own[i] = i < sharedMaterials.Length && sharedMaterials[i] != null ? new Material(sharedMaterials[i]) : new Material();
					sharedMaterials = own;
				}
				return sharedMaterials;
			}
		}
		public Material material { get { return materials[0]; } }
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
	}

	public class Mesh : Object { }

	public class Shader : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Shader shader;
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public Material() { }
		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			shader = source.shader;
			textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets);
			scales = new Dictionary<string, Vector2>(source.scales);
			floats = new Dictionary<string, float>(source.floats);
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale
		{
			get { Vector2 s; return scales.TryGetValue("_MainTex", out s) ? s : new Vector2(1, 1); }
			set { scales["_MainTex"] = value; }
		}

		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float f; return floats.TryGetValue(propertyName, out f) ? f : 0; }
	}

	public enum TextureFormat { ARGB32, RGBA32, RGB24 }

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, false) { }
		/// <summary>
		/// The format and mipmap arguments are ignored, and pixels are always kept as Color values.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>Nothing is rendered, so the screen reads as black.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
					if (x + destX < width && y + destY < height) pixels[(y + destY) * width + x + destX] = new Color(0, 0, 0, 1);
		}

		/// <summary>
		/// Apply does nothing here. In Unity, it uploads changed pixels to the graphics card.
		/// </summary>
		public void Apply() { }

		/// <summary>A PNG of the pixels (8-bit RGBA, top row first).</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			for (int y = height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[y * width + x];
					foreach (float f in new float[] { c.r, c.g, c.b, c.a }) raw.WriteByte((byte)(Mathf.Clamp01(f) * 255 + 0.5f));
				}
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			BigEndian(header, 0, (uint)width);
			BigEndian(header, 4, (uint)height);
			header[8] = 8;
			header[9] = 6;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void BigEndian(byte[] b, int at, uint v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			BigEndian(b, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			Array.Copy(data, 0, b, 8, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= b[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			BigEndian(b, 8 + data.Length, ~crc);
			s.Write(b, 0, b.Length);
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}

	public class Font : Object
	{
		public Material material = new Material();
	}

	public class Projector : Behaviour { }

	/// <summary>Each call adds its text to what the screen shows this frame (Host.Drawn).</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text) { Host.Drawn.Add(text); }

		/// <summary>True in the frame the left button goes down inside the rect; GUI y counts from the top.</summary>
		public static bool Button(Rect position, string text)
		{
			Host.Drawn.Add(text);
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
	}

	public static class GUILayout
	{
		/// <summary>The text with what was typed this frame added to it.</summary>
		public static string TextField(string text)
		{
			text += Input.inputString;
			Host.Drawn.Add(text);
			return text;
		}

		/// <summary>
		/// This button always returns false. In Unity, it returns true in the frame the button is
		/// clicked.
		/// </summary>
		public static bool Button(string text)
		{
			Host.Drawn.Add(text);
			return false;
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		[NonSerialized] string playing;
		[NonSerialized] Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// Play always returns true, and playing never ends by itself, so isPlaying stays true.
		/// Unity returns false for a missing clip and stops a clip that has finished.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
		public void CrossFade(string animation) { playing = animation; }
		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		/// <summary>Interpolates between the keys and holds the end values outside them.</summary>
		public float Evaluate(float time)
		{
			// Keys are joined by straight lines here. Unity interpolates with each key's tangents.
			if (keys == null || keys.Length == 0) return 0;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
			{
				if (time <= keys[i].time)
				{
					Keyframe a = keys[i - 1], b = keys[i];
					return Mathf.Lerp(a.value, b.value, (time - a.time) / (b.time - a.time));
				}
			}
			return keys[keys.Length - 1].value;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		[NonSerialized] bool playing;
		/// <summary>Every clip this source has played, in order.</summary>
		[NonSerialized] public List<AudioClip> played = new List<AudioClip>();

		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// Playing becomes false only through Stop. In Unity, isPlaying turns false when a
		/// non-looping clip ends.
		/// </summary>
		public void Play() { playing = true; played.Add(clip); }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		/// <summary>
		/// The volumeScale argument is ignored.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
		public void Stop() { playing = false; }
	}
}
