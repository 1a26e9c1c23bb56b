// Stands in for the game engine's UI controls: Graphic, Text, Image, Button, Slider and Toggle.
// Nothing is drawn; each control keeps the state that the scripts set and read.
using System.Collections;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class CanvasRenderer : Component
	{
		internal float alpha = 1f;

		public void SetAlpha(float value)
		{
			alpha = value;
		}
	}

	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;

		public CanvasRenderer canvasRenderer
		{
			get { return GetComponent<CanvasRenderer>(); }
		}

		/// <summary>
		/// Moves the renderer's alpha to the target, evenly over duration seconds of frames.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			StartCoroutine(fade(canvasRenderer.alpha, alpha, duration));
		}

		IEnumerator fade(float from, float to, float duration)
		{
			for (float t = 0f; t < duration; t += Time.deltaTime)
			{
				canvasRenderer.SetAlpha(from + (to - from) * t / duration);
				yield return null;
			}
			canvasRenderer.SetAlpha(to);
		}
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Selectable : Behaviour
	{
		public Image image
		{
			get { return GetComponent<Image>(); }
		}
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class Slider : Selectable
	{
		public float value, minValue, maxValue = 1f;
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}
}
