// Stand-in for the Unity engine (UnityEngine), which these machines lack: objects, their hierarchy and components.
// Not Unity: nothing is drawn. EngineLoop runs the life cycle and the host (host/) runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Destroying a GameObject does nothing here, and a component is removed at once; Unity
		/// destroys GameObjects too, and only after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Component component = obj as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				EngineLoop.behaviours.Remove(component as MonoBehaviour);
			}
		}
	}

	public class GameObject : Object
	{
		private bool active = true;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>
		/// The parent is fixed at construction here; Unity moves objects between parents through
		/// their Transform.
		/// </summary>
		public GameObject parent { get; private set; }
		public readonly List<GameObject> children = new List<GameObject>();
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			if (parent == null)
			{
				EngineLoop.roots.Add(this);
			}
			else
			{
				parent.children.Add(this);
			}
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool before = activeInHierarchy;
			active = value;
			if (activeInHierarchy != before)
			{
				changeActive(activeInHierarchy);
			}
		}

		// 表示が変わったとき、自分と子のスクリプトに知らせる
		private void changeActive(bool on)
		{
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null) continue;
				if (on) behaviour.activate(); else behaviour.deactivate();
			}
			foreach (GameObject child in children.ToArray())
			{
				if (child.active && activeInHierarchy == on)
				{
					child.changeActive(on);
				}
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				EngineLoop.behaviours.Add(behaviour);
				if (activeInHierarchy) behaviour.activate();
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T) return (T)component;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}
}
