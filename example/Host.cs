// The example's part of the engine: it starts the game and turns the player's lines into taps,
// typing, time passing and the application's pause and quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Loads the Loading scene and plays until it has loaded the Game scene and that scene has
	/// started, printing the loading text as it changes.
	/// </summary>
	public static void Start()
	{
		Scenes.Register();
		Engine.LoadScene("Loading");
		Text loadingText = ((LoadingScreenManager)Engine.FindAll(typeof(LoadingScreenManager))[0]).loadingText;
		string shown = loadingText.text;
		while (Engine.FindAll(typeof(GameManager)).Count == 0)
		{
			Engine.Frame();
			if (loadingText.text != shown)
			{
				shown = loadingText.text;
				Console.WriteLine(shown);
			}
		}
		Engine.Frame();
	}

	/// <summary>
	/// Does what one line of input asks and returns what it shows:
	/// tap Target.handler [args], type Target.field text, wait seconds, show Target.member,
	/// pause, resume, quit. A tap is followed by one frame, as a finger's taps never fall in the
	/// same frame. A name that finds nothing throws a MissingMemberException.
	/// </summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "tap":
				tap(rest);
				Engine.Frame();
				return null;
			case "type":
				string[] typed = rest.Split(' ', 2);
				((Text)member(typed[0])).text = typed.Length > 1 ? typed[1] : "";
				return null;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) * Application.targetFrameRate); i > 0; i--)
				{
					Engine.Frame();
				}
				return null;
			case "show":
				object value = member(rest);
				return rest + " = " + (value is Text ? ((Text)value).text : value is GameObject ? (((GameObject)value).activeSelf ? "shown" : "hidden") : value is System.Collections.ICollection ? ((System.Collections.ICollection)value).Count + " items" : Convert.ToString(value, CultureInfo.InvariantCulture));
			case "pause":
				Engine.Pause(true);
				return null;
			case "resume":
				Engine.Pause(false);
				return null;
			case "quit":
				Engine.Quit();
				return null;
			default:
				return "unknown command: " + line;
		}
	}

	/// <summary>
	/// A script by its class (its Instance, else the scene's object with it, an active one first),
	/// or else a scene object by its name.
	/// </summary>
	static object target(string name)
	{
		Type type = typeof(GameManager).Assembly.GetType(name);
		if (type != null && typeof(MonoBehaviour).IsAssignableFrom(type))
		{
			FieldInfo instance = type.GetField("Instance", BindingFlags.Public | BindingFlags.Static);
			UnityEngine.Object found = instance == null ? null : (UnityEngine.Object)instance.GetValue(null);
			if (found)
			{
				return found;
			}
			List<MonoBehaviour> all = Engine.FindAll(type);
			return all.FirstOrDefault(b => b.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
		}
		return Engine.Find(name);
	}

	/// <summary>
	/// A field or property of a script; after it, a path of child names reaches the Text of a child
	/// of that object, as in UIManager.videoAdPanel2/Reward Text.
	/// </summary>
	static object member(string path)
	{
		int dot = path.IndexOf('.');
		object owner = dot < 0 ? null : target(path.Substring(0, dot));
		string[] names = path.Substring(dot + 1).Split('/');
		FieldInfo field = owner == null ? null : owner.GetType().GetField(names[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		PropertyInfo property = owner == null ? null : owner.GetType().GetProperty(names[0]);
		if (field == null && property == null)
		{
			throw new MissingMemberException("no such member: " + path);
		}
		object value = field != null ? field.GetValue(owner) : property.GetValue(owner);
		if (names.Length == 1)
		{
			return value;
		}
		Transform child = value is GameObject ? ((GameObject)value).transform : ((Component)value).transform;
		foreach (string name in names.Skip(1))
		{
			child = child.Find(name);
		}
		return child.GetComponent<Text>();
	}

	/// <summary>
	/// Calls the handler a tapped button is wired to, through the button where the scene wires one.
	/// A tap on what is not shown, the tapped object or an object it passes, does nothing.
	/// The last argument takes the rest of the line, so it may name an object with spaces in its
	/// name. A purchase-complete handler is not reached directly: the tap goes to the store's billing,
	/// which calls it only once paid.
	/// </summary>
	static void tap(string text)
	{
		int dot = text.IndexOf('.');
		string[] call = text.Substring(dot + 1).Split(' ', 2);
		object owner = dot < 0 ? null : target(text.Substring(0, dot));
		if (owner is GameObject)
		{
			owner = Engine.FindAll(typeof(MonoBehaviour)).FirstOrDefault(b => b.gameObject == (GameObject)owner && findMethod(b, call) != null);
		}
		MethodInfo method = owner == null ? null : findMethod(owner, call);
		if (method == null)
		{
			throw new MissingMemberException("no such member: " + text.Split(' ')[0]);
		}
		foreach (IAPButton pack in Engine.FindAll(typeof(IAPButton)))
		{
			if (pack.onPurchaseComplete.Target == owner && pack.onPurchaseComplete.Method.Name == call[0])
			{
				Engine.Click(pack, "Purchase");
				return;
			}
		}
		if (call.Length == 1 && Engine.Click(owner, call[0]))
		{
			return;
		}
		if (!((MonoBehaviour)owner).gameObject.activeInHierarchy)
		{
			return;
		}
		ParameterInfo[] parameters = method.GetParameters();
		string[] words = parameters.Length == 0 ? new string[0] : call[1].Split(' ', parameters.Length);
		object[] args = new object[parameters.Length];
		for (int i = 0; i < args.Length; i++)
		{
			Type kind = parameters[i].ParameterType;
			GameObject named = Engine.Find(words[i]);
			bool passed = kind == typeof(GameObject) || typeof(Component).IsAssignableFrom(kind);
			if (passed && !named)
			{
				throw new MissingMemberException("no such object: " + words[i]);
			}
			if (passed && !named.activeInHierarchy)
			{
				return;
			}
			args[i] = kind == typeof(GameObject) ? named : passed ? Engine.FindAll(kind).First(b => b.gameObject == named) : Convert.ChangeType(words[i], kind, CultureInfo.InvariantCulture);
		}
		try
		{
			method.Invoke(owner, args);
		}
		catch (TargetInvocationException e)
		{
			Engine.errors.Add(e.InnerException);
			Console.Error.WriteLine(e.InnerException);
		}
	}

	static MethodInfo findMethod(object owner, string[] call)
	{
		for (Type type = owner.GetType(); type != null; type = type.BaseType)
		{
			MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
				.FirstOrDefault(m => m.Name == call[0] && (m.GetParameters().Length > 0) == (call.Length > 1));
			if (method != null)
			{
				return method;
			}
		}
		return null;
	}
}
