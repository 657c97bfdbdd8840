// Stand-in for the Unity engine, which this machine lacks: only the members the client calls,
// and a frame loop (Engine.Frame) that does the engine's part. Nothing is drawn; a prefab is built
// by stubs/Prefabs.cs, and a level is one blank "InitObject".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Builds the prefab that Resources.Load gave anew; Awake runs once all its fields are wired.
        /// </summary>
        public static Object Instantiate(Object kOriginal)
        {
            // Unity clones the object it is given and appends "(Clone)" to the copy's name, while
            // this stub builds a fresh object from the path held in the name.
            Engine.s_nBuilding++;
            GameObject kObj = Prefabs.Get(kOriginal.name) ?? new GameObject(Path.GetFileName(kOriginal.name));
            Engine.s_nBuilding--;
            Engine.AwakePending();
            return kObj;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject kObj in Engine.s_kScene.ToArray())
            {
                T kFound = kObj.activeInHierarchy ? kObj.GetComponent<T>() : null;
                if (kFound != null)
                {
                    return kFound;
                }
            }
            return null;
        }

        /// <summary>
        /// Destroys the object and its children at once, calling OnDestroy on their scripts.
        /// </summary>
        public static void Destroy(Object kObj)
        {
            // Unity destroys at the end of the frame and also destroys a component passed on its
            // own, but this stub acts at once and ignores anything that is not a GameObject.
            GameObject kGo = kObj as GameObject;
            if (kGo == null || kGo.m_bDestroyed)
            {
                return;
            }
            kGo.m_bDestroyed = true;
            foreach (Transform kChild in kGo.transform.m_kChildren.ToArray())
            {
                Destroy(kChild.gameObject);
            }
            foreach (Component kComp in kGo.m_kComponents)
            {
                Engine.Call(kComp, "OnDestroy", null);
            }
            kGo.transform.parent = null;
            Engine.s_kScene.Remove(kGo);
        }

        public static void DontDestroyOnLoad(Object kObj)
        {
            GameObject kGo = kObj as GameObject ?? ((Component)kObj).gameObject;
            kGo.m_bKeep = true;
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        internal bool m_bDestroyed;
        internal bool m_bKeep;
        internal List<Component> m_kComponents = new List<Component>();

        /// <summary>
        /// A prefab asset (Resources.Load): not in the scene.
        /// </summary>
        public GameObject()
        {
            // Unity puts every new GameObject in the active scene; here only the named constructor
            // does.
            transform = AddComponent<Transform>();
        }

        public GameObject(string strName) : this()
        {
            name = strName;
            Engine.s_kScene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool bActive)
        {
            // Only the flag changes here: the Awake that Unity runs on first activation is not
            // called, and neither are OnEnable and OnDisable.
            activeSelf = bActive;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T kComp = new T();
            kComp.gameObject = this;
            m_kComponents.Add(kComp);
            // Awake runs here even on an inactive object, held back only while a prefab is being
            // built, whereas Unity waits until the object first becomes active.
            if (kComp is MonoBehaviour)
            {
                Engine.s_kAwake.Add((MonoBehaviour)(object)kComp);
                Engine.AwakePending();
            }
            return kComp;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component kComp in m_kComponents)
            {
                if (kComp is T)
                {
                    return (T)kComp;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            // Inactive children are searched too, while Unity's default overload skips them.
            T kFound = GetComponent<T>();
            foreach (Transform kChild in transform.m_kChildren)
            {
                kFound = kFound ?? kChild.gameObject.GetComponentInChildren<T>();
            }
            return kFound;
        }

        /// <summary>
        /// Calls the method of that name on each script of the object.
        /// </summary>
        public void SendMessage(string strMethod, object kArg = null)
        {
            // A message that no script receives is dropped silently, where Unity's default options
            // log an error.
            foreach (Component kComp in m_kComponents.ToArray())
            {
                Engine.Call(kComp, strMethod, kArg);
            }
        }

        public static GameObject Find(string strName)
        {
            // Only a whole name matches; Unity's Find also accepts a path with slashes.
            return Engine.s_kScene.Find(k => k.name == strName && k.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform m_kParent;
        internal List<Transform> m_kChildren = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return m_kParent; }
            set
            {
                if (m_kParent != null)
                {
                    m_kParent.m_kChildren.Remove(this);
                }
                m_kParent = value;
                if (value != null)
                {
                    value.m_kChildren.Add(this);
                }
            }
        }

        /// <summary>
        /// The descendant at a path of child names ("input/inputValue"), or null.
        /// </summary>
        public Transform Find(string strPath)
        {
            Transform kAt = this;
            foreach (string strName in strPath.Split('/'))
            {
                kAt = kAt?.m_kChildren.Find(k => k.gameObject.name == strName);
            }
            return kAt;
        }

        public IEnumerator GetEnumerator()
        {
            return m_kChildren.ToArray().GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool m_bStarted;

        public void StartCoroutine(IEnumerator kRoutine)
        {
            if (kRoutine.MoveNext())
            {
                Engine.s_kRoutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, kRoutine));
            }
        }

        public void StartCoroutine(string strMethod)
        {
            StartCoroutine((IEnumerator)Engine.Call(this, strMethod, null));
        }

        public void Invoke(string strMethod, float fDelay)
        {
            StartCoroutine(CallAfter(strMethod, fDelay));
        }

        private IEnumerator CallAfter(string strMethod, float fDelay)
        {
            yield return new WaitForSeconds(fDelay);
            Engine.Call(this, strMethod, null);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float fX, float fY, float fZ)
        {
            x = fX;
            y = fY;
            z = fZ;
        }

        public static Vector3 operator *(Vector3 kV, float f)
        {
            return new Vector3(kV.x * f, kV.y * f, kV.z * f);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static bool Approximately(float a, float b) { return Math.Abs(a - b) < 1e-6f; }
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
    }

    public static class Time
    {
        public static float time;
    }

    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
    }

    public enum LogType { Log }

    public static class Debug
    {
        public static void Log(object kMsg)
        {
            Console.WriteLine(kMsg);
            if (Application.logMessageReceived != null)
            {
                // The stack trace passed on is always empty, unlike Unity's.
                Application.logMessageReceived(kMsg.ToString(), "", LogType.Log);
            }
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static LogCallback logMessageReceived;
        public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        public static void OpenURL(string strUrl)
        {
            Debug.Log("OpenURL " + strUrl);
        }

        public static AsyncOperation LoadLevelAsync(int nLevel)
        {
            Engine.s_kLoading = new AsyncOperation();
            return Engine.s_kLoading;
        }
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
    }

    public class WaitForSeconds
    {
        internal float m_fUntil;

        public WaitForSeconds(float fSeconds)
        {
            m_fUntil = Time.time + fSeconds;
        }
    }

    /// <summary>
    /// GETs the URL; text is "" on failure. A coroutine waiting on it resumes the next frame.
    /// </summary>
    public class WWW
    {
        private static readonly HttpClient s_kHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        internal Task<string> m_kTask;

        public WWW(string strUrl)
        {
            m_kTask = Task.Run(() =>
            {
                try { return s_kHttp.GetStringAsync(strUrl).Result; }
                catch (Exception) { return ""; }
            });
        }

        public bool isDone { get { return m_kTask.IsCompleted; } }
        public string text { get { return isDone ? m_kTask.Result : ""; } }

        // The shared client holds nothing per request.
        public void Dispose() { }
    }

    public static class Resources
    {
        /// <summary>
        /// An asset named by its path; a prefab is built from it by Object.Instantiate.
        /// </summary>
        public static Object Load(string strPath)
        {
            return Load<GameObject>(strPath);
        }

        public static T Load<T>(string strPath) where T : Object, new()
        {
            // Any path gives an asset here; Unity returns null for a path with no resource.
            T kAsset = new T();
            kAsset.name = strPath;
            return kAsset;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true until Stop, while in Unity it turns false once a clip that does not
        /// loop ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animation : Component
    {
        public float speed = 1;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Camera : Component
    {
        public float orthographicSize = 1;
    }

    /// <summary>
    /// The engine's loop: the scene's objects, scripts' Awake, Start and Update, coroutines
    /// (Invoke is one) and the level being loaded. Each Frame moves Time.time on by 0.05 s.
    /// </summary>
    public static class Engine
    {
        public const float FRAME_TIME = 0.05f;
        public static List<GameObject> s_kScene = new List<GameObject>();
        internal static int s_nBuilding;
        internal static List<MonoBehaviour> s_kAwake = new List<MonoBehaviour>();
        internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> s_kRoutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static AsyncOperation s_kLoading;

        internal static object Call(Component kComp, string strMethod, object kArg)
        {
            MethodInfo kMethod = kComp.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (kMethod == null)
            {
                return null;
            }
            object[] kArgs = kMethod.GetParameters().Length == 0 ? null : new object[] { kArg };
            return kMethod.Invoke(kComp, BindingFlags.DoNotWrapExceptions, null, kArgs, null);
        }

        internal static void AwakePending()
        {
            while (s_nBuilding == 0 && s_kAwake.Count > 0)
            {
                MonoBehaviour kComp = s_kAwake[0];
                s_kAwake.RemoveAt(0);
                Call(kComp, "Awake", null);
            }
        }

        private static bool IsLive(MonoBehaviour kComp)
        {
            return !kComp.gameObject.m_bDestroyed && kComp.gameObject.activeInHierarchy;
        }

        public static void Frame()
        {
            if (s_kLoading != null && (s_kLoading.progress += 0.25f) >= 1)
            {
                foreach (GameObject kObj in s_kScene.ToArray())
                {
                    if (kObj.transform.parent == null && !kObj.m_bKeep)
                    {
                        Object.Destroy(kObj);
                    }
                }
                new GameObject("InitObject");
                s_kLoading.progress = 1;
                s_kLoading.isDone = true;
                s_kLoading = null;
            }

            KeyValuePair<MonoBehaviour, IEnumerator>[] kRoutines = s_kRoutines.ToArray();
            List<MonoBehaviour> kScripts = new List<MonoBehaviour>();
            foreach (GameObject kObj in s_kScene.ToArray())
            {
                if (kObj.activeInHierarchy)
                {
                    kScripts.AddRange(kObj.m_kComponents.OfType<MonoBehaviour>());
                }
            }
            foreach (MonoBehaviour kComp in kScripts)
            {
                if (!kComp.m_bStarted && IsLive(kComp))
                {
                    kComp.m_bStarted = true;
                    Call(kComp, "Start", null);
                }
            }
            foreach (MonoBehaviour kComp in kScripts)
            {
                if (IsLive(kComp))
                {
                    Call(kComp, "Update", null);
                }
            }

            foreach (KeyValuePair<MonoBehaviour, IEnumerator> kRoutine in kRoutines)
            {
                object kWait = kRoutine.Value.Current;
                // The frame blocks until the request finishes, whereas Unity keeps running frames
                // while it waits.
                if (kWait is WWW)
                {
                    ((WWW)kWait).m_kTask.Wait();
                }
                // A coroutine of an inactive object keeps running, and a yielded routine waits
                // only one frame; Unity stops coroutines when the object is deactivated and waits
                // for a yielded routine to finish.
                if (kRoutine.Key.gameObject.m_bDestroyed || !(kWait is WaitForSeconds) || ((WaitForSeconds)kWait).m_fUntil <= Time.time + FRAME_TIME / 2)
                {
                    s_kRoutines.Remove(kRoutine);
                    if (!kRoutine.Key.gameObject.m_bDestroyed && kRoutine.Value.MoveNext())
                    {
                        s_kRoutines.Add(kRoutine);
                    }
                }
            }

            Time.time += FRAME_TIME;
        }

        /// <summary>
        /// Runs the frames of that many seconds.
        /// </summary>
        public static void Run(float fSeconds)
        {
            for (float f = 0; f < fSeconds - FRAME_TIME / 2; f += FRAME_TIME)
            {
                Frame();
            }
        }

        /// <summary>
        /// An empty scene at time 0 and the default screen, as a new run of the engine has.
        /// </summary>
        public static void Reset()
        {
            while (s_kScene.Count > 0)
            {
                Object.Destroy(s_kScene[0]);
            }
            s_kRoutines.Clear();
            s_kAwake.Clear();
            s_kLoading = null;
            Application.logMessageReceived = null;
            Time.time = 0;
            Screen.width = 960;
            Screen.height = 640;
        }
    }
}
