// Stands in for the game engine's runtime services: time, random numbers, the log, the
// application, the screen, input, the camera, sound, animation, particles and assets. There is no
// screen, speaker or browser here: what would be seen or heard is printed or recorded instead.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Every frame lasts the same: one over the frame rate the game asks for.
		/// </summary>
		public static float deltaTime
		{
			get { return 1f / Application.targetFrameRate; }
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// An int from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : source.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static int targetFrameRate = 30;

		/// <summary>
		/// There is no browser: the address is printed and kept in Engine.openedUrls.
		/// </summary>
		public static void OpenURL(string url)
		{
			Engine.openedUrls.Add(url);
			Console.WriteLine("[open url] " + url);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	/// <summary>
	/// There is no mouse: taps reach their handlers through the host, so no button is ever down.
	/// </summary>
	public static class Input
	{
		public static bool GetMouseButtonDown(int button)
		{
			return false;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first camera of the scene.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
				{
					foreach (Component c in g.components)
					{
						if (c is Camera && !c.destroyed)
						{
							return (Camera)c;
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// A plain top-down view: one world unit is 50 pixels of a 1280 by 720 screen.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(640 + 50 * position.x, 360 + 50 * position.z, position.y);
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	/// <summary>
	/// There is no speaker: each sound is printed and kept in Engine.playedSounds.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.playedSounds.Add(clip.name);
			Console.WriteLine("[sound] " + clip.name);
		}
	}

	public class Animator : Behaviour
	{
		public string playing;

		public void Play(string stateName)
		{
			playing = stateName;
		}
	}

	public class ParticleSystem : Component
	{
		public int timesPlayed;

		public void Play()
		{
			timesPlayed++;
		}
	}

	public class TextMesh : Component
	{
		public string text;
		public float characterSize = 1f;
	}
}
