// Stand-in for the Unity engine's scripting API (UnityEngine), not the engine: the assets and the
// components that play them. Nothing is rendered or heard; a clip played shows its name as a line.
using System;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; }

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("(sound: " + clip.name + ")");
		}
	}

	// No animation is rendered here: playing a state changes nothing that the scripts read.
	public class Animator : Component
	{
		public void Play(string stateName)
		{
		}
	}
}
