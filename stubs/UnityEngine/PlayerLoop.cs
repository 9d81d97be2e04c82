// Stand-in of the Unity engine (internal): the live objects, the life cycle of the scripts, the
// coroutines, Invoke, the delayed Destroy, the scenes and the frame loop that EngineHost drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class PlayerLoop
	{
		private class InvokeEntry
		{
			public MonoBehaviour owner;

			public string method;

			public float time;

			public float repeat;
		}

		private class DestroyEntry
		{
			public Object target;

			public float time;
		}

		private static HashSet<Object> s_Objects = new HashSet<Object>(ReferenceEqualityComparer.Instance);

		private static List<GameObject> s_GameObjects = new List<GameObject>();

		private static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();

		private static List<Component> s_Ticking = new List<Component>();

		private static List<Coroutine> s_Coroutines = new List<Coroutine>();

		private static List<InvokeEntry> s_Invokes = new List<InvokeEntry>();

		private static List<DestroyEntry> s_Destroys = new List<DestroyEntry>();

		internal static List<string> s_SceneNames = new List<string>();

		internal static Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();

		internal static string s_PendingLevel;

		internal static bool s_QuitRequested;

		private static float s_FixedAccumulator;

		// ---- objects ----

		internal static void RegisterObject(Object o)
		{
			PlayerLoop.s_Objects.Add(o);
		}

		internal static void AddGameObject(GameObject go)
		{
			PlayerLoop.s_GameObjects.Add(go);
		}

		// Takes a tree read from a bundle out of the scene: a prefab isn't found and doesn't run.
		internal static void MakeAsset(GameObject root)
		{
			foreach (Transform t in root.transform.GetComponentsInChildren<Transform>(true))
			{
				PlayerLoop.s_GameObjects.Remove(t.gameObject);
				PlayerLoop.s_Objects.Remove(t.gameObject);
				foreach (Component c in t.gameObject.m_Components)
				{
					PlayerLoop.s_Objects.Remove(c);
				}
			}
		}

		internal static List<Object> LiveObjects()
		{
			List<Object> list = new List<Object>();
			foreach (Object o in PlayerLoop.s_Objects)
			{
				if (!o.m_Destroyed)
				{
					list.Add(o);
				}
			}
			return list;
		}

		internal static T[] Cast<T>(Component[] components) where T : Component
		{
			T[] result = new T[components.Length];
			for (int i = 0; i < components.Length; i++)
			{
				result[i] = (T)components[i];
			}
			return result;
		}

		private static Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

		// The component class of the given name (the game's assembly first, then the others loaded).
		internal static Type FindType(string name)
		{
			Type found;
			if (PlayerLoop.s_Types.TryGetValue(name, out found))
			{
				return found;
			}
			List<Assembly> assemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			assemblies.Remove(typeof(PlayerLoop).Assembly);
			assemblies.Insert(0, typeof(PlayerLoop).Assembly);
			foreach (Assembly a in assemblies)
			{
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t))
					{
						PlayerLoop.s_Types[name] = t;
						return t;
					}
				}
			}
			return null;
		}

		internal static GameObject FindGameObject(string name)
		{
			if (name == null)
			{
				return null;
			}
			if (name.IndexOf('/') < 0)
			{
				foreach (GameObject go in PlayerLoop.s_GameObjects)
				{
					if (go.name == name && go.activeInHierarchy)
					{
						return go;
					}
				}
				return null;
			}
			bool rooted = name.StartsWith("/");
			string path = name.TrimStart('/');
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			string rest = slash < 0 ? null : path.Substring(slash + 1);
			foreach (GameObject go in PlayerLoop.s_GameObjects)
			{
				if (go.name != first || (rooted && (object)go.transform.m_Parent != null))
				{
					continue;
				}
				Transform t = rest == null ? go.transform : go.transform.Find(rest);
				if ((object)t != null && t.gameObject.activeInHierarchy)
				{
					return t.gameObject;
				}
			}
			return null;
		}

		// ---- life cycle ----

		internal static void ComponentAdded(Component c)
		{
			if (c.gameObject.activeInHierarchy && !c.m_EngineAwoken)
			{
				c.m_EngineAwoken = true;
				c.EngineAwake();
			}
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb == null)
			{
				return;
			}
			PlayerLoop.s_Behaviours.Add(mb);
			if (c.gameObject.activeInHierarchy)
			{
				PlayerLoop.Awaken(mb);
			}
		}

		// Registers the scripts of a tree built by Instantiate or a bundle, then wakes it if active.
		internal static void TreeAdded(GameObject root)
		{
			foreach (Component c in root.transform.GetComponentsInChildren(typeof(MonoBehaviour), true))
			{
				PlayerLoop.s_Behaviours.Add((MonoBehaviour)c);
			}
			if (root.activeInHierarchy)
			{
				PlayerLoop.Activate(root.transform);
			}
		}

		private static void Awaken(MonoBehaviour mb)
		{
			if (!mb.m_Awoken)
			{
				mb.m_Awoken = true;
				Messages.Call(mb, "Awake");
			}
			if (mb.m_Enabled && Object.IsAlive(mb) && mb.gameObject.activeInHierarchy)
			{
				Messages.Call(mb, "OnEnable");
			}
		}

		private static void Activate(Transform t)
		{
			if (!t.gameObject.m_ActiveSelf)
			{
				return;
			}
			foreach (Component c in t.gameObject.m_Components.ToArray())
			{
				if (!c.m_EngineAwoken)
				{
					c.m_EngineAwoken = true;
					c.EngineAwake();
				}
				MonoBehaviour mb = c as MonoBehaviour;
				if (Object.IsAlive(mb) && t.gameObject.activeInHierarchy)
				{
					PlayerLoop.Awaken(mb);
				}
			}
			foreach (Transform child in t.m_Children.ToArray())
			{
				PlayerLoop.Activate(child);
			}
		}

		private static void Deactivate(Transform t, bool isRoot)
		{
			if (!isRoot && !t.gameObject.m_ActiveSelf)
			{
				return;
			}
			foreach (Component c in t.gameObject.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (!Object.IsAlive(mb))
				{
					continue;
				}
				PlayerLoop.StopCoroutines(mb, null, null);
				if (mb.m_Awoken && mb.m_Enabled)
				{
					Messages.Call(mb, "OnDisable");
				}
			}
			foreach (Transform child in t.m_Children.ToArray())
			{
				PlayerLoop.Deactivate(child, false);
			}
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (nowActive)
			{
				PlayerLoop.Activate(go.transform);
			}
			else
			{
				PlayerLoop.Deactivate(go.transform, true);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if ((object)mb == null || !Object.IsAlive(mb) || !mb.m_Awoken || !mb.gameObject.activeInHierarchy)
			{
				return;
			}
			Messages.Call(mb, mb.m_Enabled ? "OnEnable" : "OnDisable");
		}

		private static bool Runs(MonoBehaviour mb)
		{
			return !mb.m_Destroyed && mb.m_Enabled && mb.m_Awoken && mb.gameObject.activeInHierarchy;
		}

		private static void RunStarts()
		{
			foreach (MonoBehaviour mb in PlayerLoop.s_Behaviours.ToArray())
			{
				if (!mb.m_Started && PlayerLoop.Runs(mb))
				{
					mb.m_Started = true;
					Messages.Call(mb, "Start");
				}
			}
		}

		private static void RunMessage(string name)
		{
			foreach (MonoBehaviour mb in PlayerLoop.s_Behaviours.ToArray())
			{
				if (mb.m_Started && PlayerLoop.Runs(mb))
				{
					Messages.Call(mb, name);
				}
			}
		}

		internal static void AddTicking(Component c)
		{
			PlayerLoop.s_Ticking.Add(c);
		}

		private static void RunTicking()
		{
			PlayerLoop.s_Ticking.RemoveAll((Component c) => c.m_Destroyed);
			foreach (Component c in PlayerLoop.s_Ticking.ToArray())
			{
				if (!c.m_Destroyed && c.gameObject.activeInHierarchy)
				{
					c.EngineUpdate();
				}
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null)
			{
				return null;
			}
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.m_Owner = owner;
			co.m_MethodName = methodName;
			co.m_Routine = routine;
			co.m_Stack.Push(routine);
			PlayerLoop.s_Coroutines.Add(co);
			co.m_WaitFrame = Time.frameCount;
			co.Step();
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName, IEnumerator routine)
		{
			foreach (Coroutine co in PlayerLoop.s_Coroutines)
			{
				if ((object)co.m_Owner == (object)owner && (methodName == null || co.m_MethodName == methodName) && (routine == null || co.m_Routine == routine))
				{
					co.Stop();
				}
			}
		}

		private static bool Ready(Coroutine co, bool endOfFrame)
		{
			object wait = co.m_Wait;
			if (wait is WaitForEndOfFrame)
			{
				return endOfFrame;
			}
			if (endOfFrame || co.m_WaitFrame >= Time.frameCount)
			{
				return false;
			}
			if (wait is WaitForSeconds)
			{
				return Time.time >= co.m_ResumeTime;
			}
			if (wait is Coroutine)
			{
				return ((Coroutine)wait).m_Done;
			}
			if (wait is WWW)
			{
				return ((WWW)wait).isDone;
			}
			if (wait is AsyncOperation)
			{
				return ((AsyncOperation)wait).isDone;
			}
			return true;
		}

		private static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in PlayerLoop.s_Coroutines.ToArray())
			{
				if (co.m_Done || !Object.IsAlive(co.m_Owner))
				{
					co.Stop();
					continue;
				}
				if (PlayerLoop.Ready(co, endOfFrame))
				{
					co.m_WaitFrame = Time.frameCount;
					co.Step();
				}
			}
			PlayerLoop.s_Coroutines.RemoveAll((Coroutine co) => co.m_Done);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			InvokeEntry e = new InvokeEntry();
			e.owner = owner;
			e.method = method;
			e.time = Time.time + time;
			e.repeat = repeat;
			PlayerLoop.s_Invokes.Add(e);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			PlayerLoop.s_Invokes.RemoveAll((InvokeEntry e) => (object)e.owner == (object)owner && (method == null || e.method == method));
		}

		private static void RunInvokes()
		{
			foreach (InvokeEntry e in PlayerLoop.s_Invokes.ToArray())
			{
				if (!PlayerLoop.s_Invokes.Contains(e))
				{
					continue;
				}
				if (!Object.IsAlive(e.owner))
				{
					PlayerLoop.s_Invokes.Remove(e);
					continue;
				}
				if (Time.time < e.time)
				{
					continue;
				}
				if (e.repeat < 0f)
				{
					PlayerLoop.s_Invokes.Remove(e);
				}
				else
				{
					e.time += Math.Max(e.repeat, 0.001f);
				}
				MethodInfo m = Messages.FindMethod(e.owner.GetType(), e.method, false, null);
				if (m == null)
				{
					Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
					continue;
				}
				Messages.Invoke(e.owner, m, null);
			}
		}

		// ---- Destroy ----

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj.m_DestroyPending && t > 0f)
			{
				return;
			}
			obj.m_DestroyPending = true;
			DestroyEntry e = new DestroyEntry();
			e.target = obj;
			e.time = Time.time + t;
			PlayerLoop.s_Destroys.Add(e);
		}

		private static void RunDestroys()
		{
			foreach (DestroyEntry e in PlayerLoop.s_Destroys.ToArray())
			{
				if (e.target.m_Destroyed)
				{
					PlayerLoop.s_Destroys.Remove(e);
				}
				else if (Time.time >= e.time)
				{
					PlayerLoop.s_Destroys.Remove(e);
					PlayerLoop.DestroyNow(e.target);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				if (go.activeInHierarchy)
				{
					PlayerLoop.Deactivate(go.transform, true);
				}
				PlayerLoop.DestroyTree(go.transform);
				Transform parent = go.transform.m_Parent;
				if ((object)parent != null)
				{
					parent.m_Children.Remove(go.transform);
					go.transform.m_Parent = null;
				}
				return;
			}
			Component c = obj as Component;
			if ((object)c != null)
			{
				if (c is Transform)
				{
					Debug.LogError("Destroying the transform component is not permitted. Destroy the game object instead.");
					return;
				}
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb != null)
				{
					PlayerLoop.StopCoroutines(mb, null, null);
					if (mb.m_Awoken && mb.m_Enabled && mb.gameObject.activeInHierarchy)
					{
						Messages.Call(mb, "OnDisable");
					}
					if (mb.m_Awoken)
					{
						Messages.Call(mb, "OnDestroy");
					}
					PlayerLoop.s_Behaviours.Remove(mb);
				}
				if ((object)c.m_GameObject != null)
				{
					c.m_GameObject.m_Components.Remove(c);
				}
				PlayerLoop.Forget(c);
				return;
			}
			PlayerLoop.Forget(obj);
		}

		private static void DestroyTree(Transform t)
		{
			GameObject go = t.gameObject;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (Object.IsAlive(mb))
				{
					PlayerLoop.StopCoroutines(mb, null, null);
					if (mb.m_Awoken)
					{
						Messages.Call(mb, "OnDestroy");
					}
				}
			}
			foreach (Transform child in t.m_Children.ToArray())
			{
				PlayerLoop.DestroyTree(child);
			}
			foreach (Component c in go.m_Components)
			{
				if (c is MonoBehaviour)
				{
					PlayerLoop.s_Behaviours.Remove((MonoBehaviour)c);
				}
				PlayerLoop.Forget(c);
			}
			PlayerLoop.s_GameObjects.Remove(go);
			PlayerLoop.Forget(go);
		}

		private static void Forget(Object obj)
		{
			obj.m_Destroyed = true;
			PlayerLoop.s_Objects.Remove(obj);
		}

		// ---- scenes ----

		private static void LoadPendingLevel()
		{
			string name = PlayerLoop.s_PendingLevel;
			PlayerLoop.s_PendingLevel = null;
			foreach (GameObject go in PlayerLoop.s_GameObjects.ToArray())
			{
				if (!go.m_Destroyed && (object)go.transform.m_Parent == null && !go.m_DontDestroyOnLoad)
				{
					PlayerLoop.DestroyNow(go);
				}
			}
			Application.s_LoadedLevelName = name;
			Application.s_LoadedLevel = PlayerLoop.s_SceneNames.IndexOf(name);
			try
			{
				PlayerLoop.s_Scenes[name]();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			foreach (MonoBehaviour mb in PlayerLoop.s_Behaviours.ToArray())
			{
				if (!mb.m_Destroyed && mb.m_Awoken && mb.gameObject.activeInHierarchy)
				{
					Messages.Call(mb, "OnLevelWasLoaded", true, Application.s_LoadedLevel);
				}
			}
		}

		// ---- the frame ----

		internal static void Frame(float realDelta)
		{
			Time.BeginFrame(realDelta);
			if (PlayerLoop.s_PendingLevel != null)
			{
				PlayerLoop.LoadPendingLevel();
			}
			PlayerLoop.RunStarts();
			PlayerLoop.s_FixedAccumulator += Time.deltaTime;
			int steps = 0;
			while (PlayerLoop.s_FixedAccumulator >= Time.fixedDeltaTime && steps < 10)
			{
				PlayerLoop.s_FixedAccumulator -= Time.fixedDeltaTime;
				PlayerLoop.RunMessage("FixedUpdate");
				steps++;
			}
			// Once ten FixedUpdate rounds have run, the leftover time is dropped. Unity has no
			// such ten-round cap and bounds the catch-up by Time.maximumDeltaTime instead.
			if (steps == 10)
			{
				PlayerLoop.s_FixedAccumulator = 0f;
			}
			PlayerLoop.RunMessage("Update");
			PlayerLoop.RunTicking();
			PlayerLoop.RunInvokes();
			PlayerLoop.ResumeCoroutines(false);
			PlayerLoop.RunMessage("LateUpdate");
			// OnGUI runs once a frame here; Unity calls it once for each GUI event, which means at
			// least a layout pass and a repaint pass.
			PlayerLoop.RunMessage("OnGUI");
			PlayerLoop.ResumeCoroutines(true);
			PlayerLoop.RunDestroys();
		}
	}
}
