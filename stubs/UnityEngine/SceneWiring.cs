// Part of the Unity stand-in (no Unity counterpart), used so the project's scripts can run outside the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The stand-in's part of loading a scene: the scenes and prefabs are not written, so when a
	/// script is added, each public field of a Component, GameObject or array-of-those type that is
	/// still null is filled with a new child object named after the field:
	/// - a Component field `foo` gets a child `foo` holding that component (wired in turn);
	/// - a GameObject field `fooGO` takes the GameObject of the Component field `foo` when there is
	///   one, else a new child `fooGO`;
	/// - a null array becomes empty; a sized array's null elements become children `field[i]`.
	/// Fields of abstract types stay null. A script type already being wired further up the same
	/// path is added without wiring, so scripts that point at each other do not recurse forever.
	/// </summary>
	internal static class SceneWiring
	{
		private static readonly Dictionary<Type, FieldInfo[]> sceneFields = new Dictionary<Type, FieldInfo[]>();
		private static readonly List<Type> wiringPath = new List<Type>();

		internal static void Wire(Component component)
		{
			Type type = component.GetType();
			if (type.Assembly == typeof(SceneWiring).Assembly || wiringPath.Contains(type))
				return;
			wiringPath.Add(type);
			try
			{
				foreach (FieldInfo field in SceneFields(type))
					Fill(component, field);
			}
			finally
			{
				wiringPath.RemoveAt(wiringPath.Count - 1);
			}
		}

		/// <summary>
		/// The type's public fields that hold scene objects, Component fields first so that a `fooGO`
		/// field finds its `foo` already filled.
		/// </summary>
		private static FieldInfo[] SceneFields(Type type)
		{
			FieldInfo[] fields;
			if (sceneFields.TryGetValue(type, out fields))
				return fields;
			List<FieldInfo> componentFields = new List<FieldInfo>();
			List<FieldInfo> gameObjectFields = new List<FieldInfo>();
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type held = field.FieldType.IsSZArray ? field.FieldType.GetElementType() : field.FieldType;
				if (typeof(Component).IsAssignableFrom(held))
					componentFields.Add(field);
				else if (held == typeof(GameObject))
					gameObjectFields.Add(field);
			}
			componentFields.AddRange(gameObjectFields);
			fields = componentFields.ToArray();
			sceneFields[type] = fields;
			return fields;
		}

		private static void Fill(Component owner, FieldInfo field)
		{
			object value = field.GetValue(owner);
			if (field.FieldType.IsArray)
			{
				Type element = field.FieldType.GetElementType();
				if (value is null)
				{
					field.SetValue(owner, Array.CreateInstance(element, 0));
					return;
				}
				Array array = (Array)value;
				for (int i = 0; i < array.Length; i++)
				{
					if (array.GetValue(i) is null)
						array.SetValue(NewSceneObject(owner, element, field.Name + "[" + i + "]"), i);
				}
			}
			else if (value is null)
			{
				field.SetValue(owner, PartnerGameObject(owner, field) ?? NewSceneObject(owner, field.FieldType, field.Name));
			}
		}

		/// <summary>
		/// For a GameObject field `fooGO`, the GameObject of the filled Component field `foo`.
		/// </summary>
		private static GameObject PartnerGameObject(Component owner, FieldInfo field)
		{
			if (field.FieldType != typeof(GameObject) || !field.Name.EndsWith("GO", StringComparison.Ordinal))
				return null;
			FieldInfo partner = owner.GetType().GetField(field.Name.Substring(0, field.Name.Length - 2), BindingFlags.Public | BindingFlags.Instance);
			if (partner is null || !typeof(Component).IsAssignableFrom(partner.FieldType))
				return null;
			Component partnerComponent = partner.GetValue(owner) as Component;
			return partnerComponent is null ? null : partnerComponent.gameObject;
		}

		/// <summary>
		/// A new child of the owner's object named `name`, holding a component of that type (or the
		/// child itself for GameObject); null for an abstract type.
		/// </summary>
		private static object NewSceneObject(Component owner, Type type, string name)
		{
			if (type.IsAbstract)
				return null;
			GameObject child = new GameObject(name);
			child.transform.parent = owner.transform;
			if (type == typeof(GameObject))
				return child;
			return child.AddComponent(type);
		}
	}
}
