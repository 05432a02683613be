// Stand-in for Unity's GameObject, used so the project's scripts can run outside the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A scene object: a name, an active flag, a Transform and its components. A new GameObject is
	/// an active root of the scene.
	/// </summary>
	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineLoop.roots.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active != value)
				ChangeActivity(() => active = value);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds the component, fills its scene fields (see SceneWiring), then, on an active object,
		/// sends it Awake and OnEnable.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform))
				return transform;
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			components.Add(component);
			component.OnAdded();
			Behaviour behaviour = component as Behaviour;
			if (!(behaviour is null))
				EngineLoop.behaviours.Add(behaviour);
			SceneWiring.Wire(component);
			MonoBehaviour script = component as MonoBehaviour;
			if (!(script is null) && activeInHierarchy)
				script.Activate();
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		/// <summary>
		/// The first component of that type; when the object has none, one is added, as loading the
		/// scene would have put it there.
		/// </summary>
		public Component GetComponent(Type type)
		{
			Component found = FindComponent(type);
			if (found is null && !type.IsAbstract && typeof(Component).IsAssignableFrom(type))
				found = AddComponent(type);
			return found;
		}

		/// <summary>
		/// The first active object in the scene with that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject root in EngineLoop.roots)
			{
				GameObject found = root.FindActive(name);
				if (!(found is null))
					return found;
			}
			return null;
		}

		/// <summary>
		/// Calls the named method (public or private, no arguments) on every script of an active
		/// object. Nothing happens when none has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			if (!activeInHierarchy)
				return;
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour script = component as MonoBehaviour;
				if (!(script is null) && !script.destroyed)
					Messages.Send(script, methodName);
			}
		}

		internal Component FindComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (!component.destroyed && type.IsInstanceOfType(component))
					return component;
			}
			return null;
		}

		internal void RemoveComponent(Component component)
		{
			components.Remove(component);
		}

		internal override void MarkDestroyed()
		{
			base.MarkDestroyed();
			foreach (Component component in components)
				component.MarkDestroyed();
			foreach (Transform child in transform)
				child.gameObject.MarkDestroyed();
		}

		/// <summary>
		/// Runs a change of active flag or parent, then sends Awake/OnEnable or OnDisable to the scripts
		/// of every object below this one whose activeInHierarchy it changed.
		/// </summary>
		internal void ChangeActivity(Action change)
		{
			List<GameObject> subtree = new List<GameObject>();
			CollectSubtree(subtree);
			bool[] wasActive = new bool[subtree.Count];
			for (int i = 0; i < subtree.Count; i++)
				wasActive[i] = subtree[i].activeInHierarchy;
			change();
			for (int i = 0; i < subtree.Count; i++)
			{
				GameObject go = subtree[i];
				bool isActive = go.activeInHierarchy;
				if (!go.destroyed && isActive != wasActive[i])
					go.OnActivityChanged(isActive);
			}
		}

		private void OnActivityChanged(bool isActive)
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour script = component as MonoBehaviour;
				if (script is null || script.destroyed)
					continue;
				if (isActive)
					script.Activate();
				else
					script.Deactivate();
			}
		}

		private void CollectSubtree(List<GameObject> subtree)
		{
			subtree.Add(this);
			foreach (Transform child in transform)
				child.gameObject.CollectSubtree(subtree);
		}

		private GameObject FindActive(string name)
		{
			if (destroyed || !active)
				return null;
			if (this.name == name)
				return this;
			foreach (Transform child in transform)
			{
				GameObject found = child.gameObject.FindActive(name);
				if (!(found is null))
					return found;
			}
			return null;
		}
	}
}
