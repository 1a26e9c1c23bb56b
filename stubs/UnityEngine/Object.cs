// Stands in for the game engine's base object: names, Instantiate, Destroy, and the rule that a
// destroyed object equals null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		static bool alive(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!alive(a) || !alive(b))
			{
				return !alive(a) && !alive(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return alive(o);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = cloneTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					copyFields(pair.Key, pair.Value, map);
				}
			}
			Engine.activateTree(copy);
			return (T)map[original];
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate(original);
			Transform t = copy is GameObject ? (copy as GameObject).transform : (copy as Component).transform;
			t.position = position;
			t.localRotation = rotation;
			return copy;
		}

		static GameObject cloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			// Names match the source; Unity appends "(Clone)" to the root copy's name.
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.setActiveQuietly(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null)
			{
				copy.transform.attachTo(parent);
			}
			foreach (Component c in source.components)
			{
				if (!(c is Transform))
				{
					map[c] = copy.attach((Component)Activator.CreateInstance(c.GetType(), true));
				}
			}
			foreach (Transform child in source.transform.children)
			{
				cloneTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		/// <summary>
		/// Copies the serialized fields; references into the cloned hierarchy point at the clone,
		/// lists are copied, and events start without the original's runtime listeners.
		/// </summary>
		static void copyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every field without [NonSerialized] is copied, private ones too; Unity
					// copies private fields only with [SerializeField].
					if (field.IsDefined(typeof(NonSerializedAttribute), false))
					{
						continue;
					}
					object value = field.GetValue(from);
					if (value is Object && map.ContainsKey((Object)value))
					{
						value = map[(Object)value];
					}
					else if (value is IList && value.GetType().IsGenericType)
					{
						IList list = (IList)Activator.CreateInstance(value.GetType());
						foreach (object item in (IList)value)
						{
							list.Add(item is Object && map.ContainsKey((Object)item) ? map[(Object)item] : item);
						}
						value = list;
					}
					else if (value is Events.UnityEventBase)
					{
						// A fresh event also drops persistent listeners, which Unity's copy keeps.
						value = Activator.CreateInstance(value.GetType());
					}
					field.SetValue(to, value);
				}
			}
		}

		public static void Destroy(Object obj)
		{
			Engine.destroyLater(obj, 0f);
		}

		public static void Destroy(Object obj, float delay)
		{
			Engine.destroyLater(obj, delay);
		}
	}
}
