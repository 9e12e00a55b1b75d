// Stand-in for the Unity engine's components and assets (namespace UnityEngine), written for this
// project: no renderer, physics, sound or particles run here, so what a player would see or hear
// happen prints one line.
using System;
using BigGustave;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}

	public sealed class Renderer : Component
	{
		public Material material = new Material();
	}

	public sealed class Material
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}

	public sealed class Camera : Behaviour
	{
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	public sealed class Collider : Component
	{
	}

	public sealed class Collision
	{
		public readonly Collider collider;

		public Collision(Collider collider)
		{
			this.collider = collider;
		}
	}

	public sealed class Rigidbody : Component
	{
		public bool useGravity;
	}

	public sealed class Animation : Behaviour
	{
		public void Play(string animation) => Console.WriteLine("animation: " + name + " plays " + animation);
	}

	public sealed class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public sealed class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);

		public void Play() => Console.WriteLine("sound: " + name + " plays");

		public void Stop() => Console.WriteLine("sound: " + name + " stops");

		public void Pause() => Console.WriteLine("sound: " + name + " pauses");
	}

	public sealed class ParticleEmitter : Component
	{
		public void Emit(int count) => Console.WriteLine("particles: " + name + " emits " + count);
	}

	public sealed class ParticleSystem : Component
	{
		public Color startColor = Color.green;

		public void Play() => Console.WriteLine("particles: " + name + " plays");

		public void Stop() => Console.WriteLine("particles: " + name + " stops");
	}

	public class Texture : Object
	{
	}

	public enum TextureFormat
	{
		RGB24 = 3
	}

	public sealed class Texture2D : Texture
	{
		readonly int width, height;
		readonly Color[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Nothing is drawn here, so the screen read is blank: black.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < source.height; y++)
				for (int x = 0; x < source.width; x++)
					pixels[(destY + y) * width + destX + x] = new Color(0, 0, 0, 1);
		}

		/// <summary>
		/// Uploads the pixels to the graphics card, and there is none.
		/// </summary>
		public void Apply()
		{
		}

		/// <summary>
		/// Rows run bottom up in a texture and top down in a PNG.
		/// </summary>
		public byte[] EncodeToPNG()
		{
			PngBuilder png = PngBuilder.Create(width, height, false);
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[y * width + x];
					png.SetPixel((byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255), x, height - 1 - y);
				}
			return png.Save();
		}
	}

	public static class Screen
	{
		public const int width = 64;
		public const int height = 48;
	}
}
