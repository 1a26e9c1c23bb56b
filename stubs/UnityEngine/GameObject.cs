// Stands in for the game engine's GameObject: a named object in a hierarchy, holding components,
// with an active state and a tag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;
		bool active = true;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = (Transform)attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active != value)
			{
				Engine.changeTree(this, () => active = value);
			}
		}

		internal void setActiveQuietly(bool value)
		{
			active = value;
		}

		internal Component attach(Component component)
		{
			component.owner = this;
			components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.behaviours.Add((MonoBehaviour)component);
			}
			return component;
		}

		/// <summary>
		/// An engine component that this object was not given is answered with a blank one, made
		/// once and kept; a script that it does not hold is null.
		/// </summary>
		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed)
				{
					return (T)(object)c;
				}
			}
			Type type = typeof(T);
			if (type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract && typeof(Component).IsAssignableFrom(type))
			{
				return (T)(object)AddComponent(type);
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = attach((Component)Activator.CreateInstance(type, true));
			if (component is MonoBehaviour && activeInHierarchy)
			{
				Engine.activate((MonoBehaviour)component);
			}
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}
}
