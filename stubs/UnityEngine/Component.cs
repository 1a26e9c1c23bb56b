// Stands in for the game engine's components: Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled != value)
				{
					isEnabled = value;
					Engine.enabledChanged(this);
				}
			}
		}
	}

	/// <summary>
	/// The engine calls a script's messages (Awake, OnEnable, Start, Update, ...) by name; see
	/// Engine.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started, live;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.startCoroutine(this, routine);
		}
	}

	public enum Space
	{
		World
	}

	/// <summary>
	/// Positions are kept relative to the parent by translation only: a parent's rotation and
	/// scale do not carry over to its children.
	/// </summary>
	public class Transform : Component
	{
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			Engine.changeTree(gameObject, () => attachTo(newParent));
			if (worldPositionStays)
			{
				position = world;
			}
		}

		internal void attachTo(Transform newParent)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
		}

		/// <summary>
		/// A child that this object was not given is answered with a blank one, made once and
		/// kept.
		/// </summary>
		public Transform Find(string childName)
		{
			foreach (Transform child in children)
			{
				if (child.name == childName && !child.destroyed)
				{
					return child;
				}
			}
			Transform made = new GameObject(childName).transform;
			made.attachTo(this);
			return made;
		}

		public Transform FindChild(string childName)
		{
			return Find(childName);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		/// <summary>
		/// Turns about the world's axes.
		/// </summary>
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			localRotation = Quaternion.Euler(eulers.x, eulers.y, eulers.z) * localRotation;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
