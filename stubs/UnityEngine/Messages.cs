// Part of the Unity stand-in (no Unity counterpart), used so the project's scripts can run outside the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Calls a script's message (Awake, Start, Update, OnClick, ...) by name, as Unity does: public or
	/// private, declared on the script's class or a base class, with no arguments. An exception is
	/// written to standard error and the game goes on, as in Unity. A message that returns an
	/// IEnumerator (such as `IEnumerator Start()`) runs as a coroutine.
	/// </summary>
	internal static class Messages
	{
		private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Send(MonoBehaviour script, string methodName)
		{
			MethodInfo method = Find(script.GetType(), methodName);
			if (method is null)
				return;
			try
			{
				IEnumerator routine = method.Invoke(script, null) as IEnumerator;
				if (routine != null)
					script.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		private static MethodInfo Find(Type type, string methodName)
		{
			MethodInfo method;
			if (methods.TryGetValue((type, methodName), out method))
				return method;
			for (Type t = type; method is null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				method = t.GetMethod(methodName, Flags, null, Type.EmptyTypes, null);
			methods[(type, methodName)] = method;
			return method;
		}
	}
}
