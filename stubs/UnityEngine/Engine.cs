// Stand-in for the Unity player loop (stand-in-only type): frames, messages, Invoke, coroutines, 2D triggers, destroys, scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Stand-in-only: builds the named scene (set by the host); called after the old scene's objects are gone.
        public static Action<string> SceneLoader;

        internal enum Wait { Frame, Time, Custom, Async, Child }

        sealed class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate; // < 0: once
            public bool cancelled;
        }

        const double Epsilon = 1e-5;

        // Every live GameObject (scene and asset), in creation order.
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<Collider2D> s_colliders = new List<Collider2D>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        static readonly List<Object> s_pendingDestroy = new List<Object>();
        static readonly List<KeyValuePair<Object, double>> s_timedDestroy = new List<KeyValuePair<Object, double>>();
        static List<Action> s_nextFrame = new List<Action>();
        static Dictionary<long, Collider2D[]> s_contacts = new Dictionary<long, Collider2D[]>();
        static string s_pendingScene;
        static AsyncOperation s_pendingOp;

        internal static int s_frame;
        internal static double s_time;
        static bool s_inFrame;

        // ---------------------------------------------------------------- public (stand-in-only) API

        // A GameObject that is not in the scene (a prefab): no messages, no updates, not found, kept across loads.
        public static GameObject NewAsset(string name)
        {
            return new GameObject(name, true);
        }

        // The live scene objects (not assets), active or not, for the host's commands.
        public static List<GameObject> SceneObjects()
        {
            return s_objects.FindAll(go => !go.m_destroyed && !go.IsAsset);
        }

        // Runs a at the start of the next frame.
        public static void NextFrame(Action a)
        {
            if (a != null) s_nextFrame.Add(a);
        }

        // Runs frames until that much unscaled time has passed.
        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / Time.FrameSeconds - 1e-4);
            for (int i = 0; i < frames; i++) Step();
        }

        // Runs one frame.
        public static void Step()
        {
            if (s_inFrame) throw new InvalidOperationException("Engine.Step was called during a frame.");
            s_inFrame = true;
            try
            {
                s_frame++;
                // Each frame here is one fixed 0.02-second step scaled by Time.timeScale, with at
                // most one FixedUpdate pass. Unity's frame time varies, and it runs FixedUpdate
                // zero or more times per frame to catch up with fixed time.
                s_time += 0.02 * Time.timeScale;

                List<Action> actions = s_nextFrame;
                s_nextFrame = new List<Action>();
                foreach (Action a in actions)
                {
                    try { a(); }
                    catch (Exception e) { LogException(e); }
                }

                StartPass();
                if (Time.timeScale > 0f)
                {
                    foreach (MonoBehaviour mb in s_behaviours.ToArray())
                        if (Runs(mb)) Send(mb, "FixedUpdate");
                    // Triggers here need no Rigidbody2D, no isTrigger flag and no layer check: any
                    // two live colliders on different objects that overlap are paired. Unity
                    // reports a trigger only when one collider is a trigger and a Rigidbody2D is
                    // involved.
                    TriggerPass();
                }
                StartPass();
                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                    if (Runs(mb)) Send(mb, "Update");
                // No LateUpdate is sent in this stub, unlike Unity, which calls LateUpdate on each
                // running behaviour after Update every frame.
                InvokePass();
                CoroutinePass();
                DestroyPass();
                ScenePass();
            }
            finally
            {
                s_inFrame = false;
            }
        }

        // For tests: destroys every scene object (kept ones too), forgets pending work and resets time.
        public static void Reset()
        {
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && (object)go.m_transform.m_parent == null && !go.m_assetRoot) DestroyGameObject(go);
            s_coroutines.Clear();
            s_invokes.Clear();
            s_pendingDestroy.Clear();
            s_timedDestroy.Clear();
            s_nextFrame.Clear();
            s_contacts.Clear();
            s_pendingScene = null;
            s_pendingOp = null;
            s_frame = 0;
            s_time = 0;
            Time.timeScale = 1f;
            Input.Clear();
            Application.s_loadedLevelName = "";
        }

        // ---------------------------------------------------------------- components and messages

        internal static void Attach(GameObject go, Component c)
        {
            c.m_go = go;
            go.m_components.Add(c);
            if (c is MonoBehaviour mb) s_behaviours.Add(mb);
            if (c is Collider2D col) s_colliders.Add(col);
        }

        static bool InScene(GameObject go)
        {
            return (object)go != null && !go.m_destroyed && !go.IsAsset;
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.m_destroyed && mb.m_started && mb.m_enabled && InScene(mb.m_go) && mb.m_go.activeInHierarchy;
        }

        // Brings one behaviour in line with its object's state: Awake once when first active, then OnEnable/OnDisable.
        internal static void Refresh(MonoBehaviour mb)
        {
            GameObject go = mb.m_go;
            if (mb.m_destroyed || !InScene(go)) return;
            bool active = go.activeInHierarchy;
            if (active && !mb.m_awoken)
            {
                mb.m_awoken = true;
                Send(mb, "Awake");
                if (mb.m_destroyed || go.m_destroyed) return;
                active = go.activeInHierarchy;
            }
            bool on = active && mb.m_enabled;
            if (on && !mb.m_onEnabled)
            {
                mb.m_onEnabled = true;
                Send(mb, "OnEnable");
            }
            else if (!on && mb.m_onEnabled)
            {
                mb.m_onEnabled = false;
                Send(mb, "OnDisable");
            }
            if (!go.activeInHierarchy) StopAllCoroutines(mb);
        }

        // Refresh for every behaviour of go and its children, depth-first.
        internal static void RefreshTree(GameObject go)
        {
            if (!InScene(go)) return;
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb) Refresh(mb);
            foreach (Transform child in go.m_transform.m_children.ToArray())
                RefreshTree(child.m_go);
        }

        static readonly Dictionary<(Type, string, Type), MethodInfo> s_methods = new Dictionary<(Type, string, Type), MethodInfo>();

        // A message method by name as Unity finds it: instance, public or private, on the class or its bases.
        // With argType, a method taking one parameter of that type is preferred, else a parameterless one.
        internal static MethodInfo FindMethod(Type type, string name, Type argType)
        {
            var key = (type, name, argType);
            if (s_methods.TryGetValue(key, out MethodInfo found)) return found;
            MethodInfo withArg = null, noArg = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && noArg == null) noArg = m;
                    else if (ps.Length == 1 && argType != null && withArg == null && ps[0].ParameterType.IsAssignableFrom(argType)) withArg = m;
                }
                if (withArg != null || noArg != null) break;
            }
            found = withArg ?? noArg;
            s_methods[key] = found;
            return found;
        }

        // Calls a game method; an exception is logged with Debug.LogError, as Unity does, and the loop goes on.
        internal static object Call(MonoBehaviour target, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException ?? e);
            }
            return null;
        }

        static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMethod(mb.GetType(), message, null);
            // The method's return value is dropped, so an IEnumerator Start or another message
            // written as a coroutine is not run as one. Unity starts such a message as a
            // coroutine.
            if (m != null) Call(mb, m, null);
        }

        static void SendTrigger(GameObject go, string message, Collider2D other)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), message, typeof(Collider2D));
                if (m != null) Call(mb, m, other);
            }
        }

        static void LogException(Exception e)
        {
            string text = e.GetType().Name + ": " + e.Message;
            if (e.StackTrace != null)
            {
                int shown = 0;
                foreach (string line in e.StackTrace.Split('\n'))
                {
                    if (line.Contains("System.Reflection.") || line.Contains("InvokeStub_")) continue;
                    if (++shown > 4) break;
                    text += "\n" + line.TrimEnd();
                }
            }
            Debug.LogError(text);
        }

        static void StartPass()
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_started || !mb.m_awoken || mb.m_destroyed || !mb.m_enabled) continue;
                if (!InScene(mb.m_go) || !mb.m_go.activeInHierarchy) continue;
                mb.m_started = true;
                Send(mb, "Start");
            }
        }

        // ---------------------------------------------------------------- Invoke

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
        {
            s_invokes.Add(new InvokeEntry { target = target, method = method, due = s_time + time, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            foreach (InvokeEntry e in s_invokes)
                if (e.target == target && e.method == method) e.cancelled = true;
            s_invokes.RemoveAll(e => e.cancelled);
        }

        // Due invokes fire on disabled behaviours and inactive objects too (as in Unity), never on destroyed ones.
        static void InvokePass()
        {
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (e.cancelled) continue;
                if (e.target.m_destroyed) { e.cancelled = true; continue; }
                if (e.due > s_time + Epsilon) continue;
                if (e.rate >= 0f) e.due += e.rate;
                else e.cancelled = true;
                MethodInfo m = FindMethod(e.target.GetType(), e.method, null);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called.");
                else Call(e.target, m, null);
            }
            s_invokes.RemoveAll(e => e.cancelled);
        }

        // ---------------------------------------------------------------- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, bool checkActive)
        {
            if (checkActive && ((object)owner.m_go == null || !owner.m_go.activeInHierarchy || owner.m_destroyed))
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            if (routine == null)
            {
                Debug.LogError("routine is null");
                return null;
            }
            Coroutine co = new Coroutine { m_owner = owner, m_routine = routine };
            owner.m_coroutines.Add(co);
            s_coroutines.Add(co);
            Resume(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co)
        {
            if (co.m_done) return;
            co.m_done = true;
            co.m_owner.m_coroutines.Remove(co);
        }

        static void StopAllCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine co in mb.m_coroutines.ToArray()) StopCoroutine(co);
        }

        static void Finish(Coroutine co)
        {
            StopCoroutine(co);
            if (co.m_waiters == null) return;
            List<Coroutine> waiters = co.m_waiters;
            co.m_waiters = null;
            foreach (Coroutine w in waiters)
                if (!w.m_done && w.m_wait == Wait.Child && w.m_waitOn == co) Resume(w);
        }

        // Runs the coroutine up to its next wait.
        static void Resume(Coroutine co)
        {
            while (true)
            {
                if (co.m_done) return;
                bool more;
                try
                {
                    more = co.m_routine.MoveNext();
                }
                catch (Exception e)
                {
                    LogException(e);
                    Finish(co);
                    return;
                }
                if (co.m_done) return;
                if (!more) { Finish(co); return; }
                object y = co.m_routine.Current;
                co.m_waitOn = y;
                co.m_resumeFrame = s_frame + 1;
                if (y is WaitForSeconds w)
                {
                    co.m_wait = Wait.Time;
                    co.m_resumeTime = s_time + w.m_Seconds;
                    return;
                }
                if (y is Coroutine other)
                {
                    if (other.m_done) continue;
                    WaitOn(co, other);
                    return;
                }
                if (y is CustomYieldInstruction custom)
                {
                    bool keep;
                    try { keep = custom.keepWaiting; }
                    catch (Exception e) { LogException(e); Finish(co); return; }
                    if (!keep) continue;
                    co.m_wait = Wait.Custom;
                    return;
                }
                if (y is AsyncOperation op)
                {
                    if (op.isDone) continue;
                    co.m_wait = Wait.Async;
                    return;
                }
                if (y is IEnumerator nested)
                {
                    Coroutine child = StartCoroutine(co.m_owner, nested, false);
                    if (child == null || child.m_done) continue;
                    WaitOn(co, child);
                    return;
                }
                // Every other value resumes next frame. Unity resumes WaitForEndOfFrame within the
                // same frame and WaitForFixedUpdate after the next physics step.
                co.m_wait = Wait.Frame;
                return;
            }
        }

        static void WaitOn(Coroutine co, Coroutine other)
        {
            co.m_wait = Wait.Child;
            co.m_waitOn = other;
            if (other.m_waiters == null) other.m_waiters = new List<Coroutine>();
            other.m_waiters.Add(co);
        }

        static void CoroutinePass()
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done) continue;
                MonoBehaviour mb = co.m_owner;
                if (mb.m_destroyed || !InScene(mb.m_go) || !mb.m_go.activeInHierarchy) { StopCoroutine(co); continue; }
                bool ready = false;
                switch (co.m_wait)
                {
                    case Wait.Frame:
                        ready = s_frame >= co.m_resumeFrame;
                        break;
                    case Wait.Time:
                        ready = s_frame >= co.m_resumeFrame && s_time + Epsilon >= co.m_resumeTime;
                        break;
                    case Wait.Custom:
                        try { ready = !((CustomYieldInstruction)co.m_waitOn).keepWaiting; }
                        catch (Exception e) { LogException(e); StopCoroutine(co); }
                        break;
                    case Wait.Async:
                        ready = ((AsyncOperation)co.m_waitOn).isDone;
                        break;
                }
                if (ready) Resume(co);
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        // ---------------------------------------------------------------- 2D triggers

        static long PairKey(Collider2D a, Collider2D b)
        {
            int lo = Math.Min(a.m_id, b.m_id), hi = Math.Max(a.m_id, b.m_id);
            return ((long)lo << 32) | (uint)hi;
        }

        static bool Live(Collider2D c)
        {
            return !c.m_destroyed && c.m_enabled && InScene(c.m_go) && c.m_go.activeInHierarchy;
        }

        // Positive-area overlap (touching shapes do not trigger): boxes as axis-aligned rectangles, circles as circles.
        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector2 ca = a.WorldCenter, cb = b.WorldCenter;
            CircleCollider2D circleA = a as CircleCollider2D, circleB = b as CircleCollider2D;
            if ((object)circleA != null && (object)circleB != null)
            {
                float r = circleA.WorldRadius + circleB.WorldRadius;
                float dx = ca.x - cb.x, dy = ca.y - cb.y;
                return dx * dx + dy * dy < r * r;
            }
            if ((object)circleA != null || (object)circleB != null)
            {
                CircleCollider2D circle = (object)circleA != null ? circleA : circleB;
                Collider2D box = (object)circleA != null ? b : a;
                Vector2 cc = circle.WorldCenter, bc = box.WorldCenter, h = box.HalfSize;
                float px = Math.Max(bc.x - h.x, Math.Min(cc.x, bc.x + h.x));
                float py = Math.Max(bc.y - h.y, Math.Min(cc.y, bc.y + h.y));
                float dx = cc.x - px, dy = cc.y - py, r = circle.WorldRadius;
                return dx * dx + dy * dy < r * r;
            }
            Vector2 ha = a.HalfSize, hb = b.HalfSize;
            return Math.Abs(ca.x - cb.x) < ha.x + hb.x && Math.Abs(ca.y - cb.y) < ha.y + hb.y;
        }

        static void TriggerPass()
        {
            List<Collider2D> live = new List<Collider2D>();
            foreach (Collider2D c in s_colliders)
                if (Live(c)) live.Add(c);
            List<Collider2D[]> overlapping = new List<Collider2D[]>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if (live[i].m_go != live[j].m_go && Overlap(live[i], live[j]))
                        overlapping.Add(new[] { live[i], live[j] });

            Dictionary<long, Collider2D[]> now = new Dictionary<long, Collider2D[]>();
            foreach (Collider2D[] pair in overlapping)
            {
                Collider2D a = pair[0], b = pair[1];
                if (!Live(a) || !Live(b)) continue;
                long key = PairKey(a, b);
                string message = s_contacts.ContainsKey(key) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                now[key] = pair;
                SendTrigger(a.m_go, message, b);
                if (Live(b) && Live(a)) SendTrigger(b.m_go, message, a);
            }
            Dictionary<long, Collider2D[]> old = s_contacts;
            s_contacts = now;
            foreach (KeyValuePair<long, Collider2D[]> kv in old)
            {
                if (now.ContainsKey(kv.Key)) continue;
                Collider2D a = kv.Value[0], b = kv.Value[1];
                if (Receives(a)) SendTrigger(a.m_go, "OnTriggerExit2D", b);
                if (Receives(b)) SendTrigger(b.m_go, "OnTriggerExit2D", a);
            }
        }

        static bool Receives(Collider2D c)
        {
            return !c.m_destroyed && InScene(c.m_go) && c.m_go.activeInHierarchy;
        }

        // ---------------------------------------------------------------- destroy

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if ((object)obj == null || obj.m_destroyed) return;
            GameObject go = obj as GameObject;
            if ((object)go == null && obj is Component c) go = c.m_go;
            if ((object)go != null && go.IsAsset)
            {
                Debug.LogError("Destroying assets is not permitted to avoid data loss.");
                return;
            }
            if (t <= 0f) { if (!s_pendingDestroy.Contains(obj)) s_pendingDestroy.Add(obj); }
            else s_timedDestroy.Add(new KeyValuePair<Object, double>(obj, s_time + t));
        }

        static void DestroyPass()
        {
            for (int i = 0; i < s_timedDestroy.Count; i++)
            {
                if (s_timedDestroy[i].Value > s_time + Epsilon) continue;
                if (!s_pendingDestroy.Contains(s_timedDestroy[i].Key)) s_pendingDestroy.Add(s_timedDestroy[i].Key);
                s_timedDestroy.RemoveAt(i--);
            }
            while (s_pendingDestroy.Count > 0)
            {
                Object obj = s_pendingDestroy[0];
                s_pendingDestroy.RemoveAt(0);
                DestroyNow(obj);
            }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed) return;
            if (obj is GameObject go) { DestroyGameObject(go); return; }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.m_onEnabled)
                {
                    mb.m_onEnabled = false;
                    Send(mb, "OnDisable");
                }
                if ((object)c.m_go != null) c.m_go.m_components.Remove(c);
                Forget(c);
                return;
            }
            obj.m_destroyed = true;
        }

        // Destroys a GameObject and its children now (OnDisable first, as Unity does).
        static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroyed) return;
            List<GameObject> tree = new List<GameObject>();
            Collect(go, tree);
            foreach (GameObject g in tree)
                foreach (Component c in g.m_components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_onEnabled && !mb.m_destroyed)
                    {
                        mb.m_onEnabled = false;
                        Send(mb, "OnDisable");
                    }
            // Only OnDisable is sent, here and when a single component is destroyed; no OnDestroy
            // message reaches a destroyed behaviour. Unity calls OnDestroy on each behaviour that
            // has been awoken.
            Transform t = go.m_transform;
            if ((object)t.m_parent != null) t.m_parent.m_children.Remove(t);
            t.m_parent = null;
            foreach (GameObject g in tree)
            {
                if (g.m_destroyed) continue;
                g.m_destroyed = true;
                s_objects.Remove(g);
                foreach (Component c in g.m_components) Forget(c);
            }
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.m_transform.m_children) Collect(child.m_go, into);
        }

        static void Forget(Component c)
        {
            c.m_destroyed = true;
            if (c is MonoBehaviour mb)
            {
                s_behaviours.Remove(mb);
                StopAllCoroutines(mb);
            }
            if (c is Collider2D col) s_colliders.Remove(col);
        }

        // ---------------------------------------------------------------- Instantiate

        static readonly HashSet<Type> s_engineBases = new HashSet<Type>
        {
            typeof(object), typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour),
            typeof(Transform), typeof(RectTransform),
        };

        static readonly Dictionary<Type, List<FieldInfo>> s_fields = new Dictionary<Type, List<FieldInfo>>();

        // Every instance field declared below the engine base classes.
        static List<FieldInfo> GameFields(Type type)
        {
            if (s_fields.TryGetValue(type, out List<FieldInfo> list)) return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && !s_engineBases.Contains(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    list.Add(f);
            s_fields[type] = list;
            return list;
        }

        // Clones a GameObject with its components and children; references into the original's hierarchy
        // are pointed at the clone's parts. The clone is a live scene object; it gets Awake/OnEnable if active.
        internal static GameObject CloneGameObject(GameObject original, bool placed, Vector3 position, Quaternion rotation,
                                                   out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneStructure(original, null, map, pairs);
            // Every instance field below the engine bases is copied, private and non-serialized
            // ones included, and values that are not Unity Objects, arrays or lists are shared by
            // reference. Unity's Instantiate copies only serialized fields and gives the clone its
            // own copies of serializable class instances.
            foreach (KeyValuePair<Component, Component> p in pairs)
                foreach (FieldInfo f in GameFields(p.Key.GetType()))
                    f.SetValue(p.Value, Remap(f.GetValue(p.Key), map));
            root.m_name = original.m_name + "(Clone)";
            Transform rt = root.m_transform;
            rt.m_localPosition = placed ? position : original.m_transform.position;
            rt.m_localEuler = placed ? rotation.eulerAngles : original.m_transform.WorldEuler;
            RefreshTree(root);
            return root;
        }

        static GameObject CloneStructure(GameObject orig, GameObject parent, Dictionary<Object, Object> map,
                                         List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject g = new GameObject(orig.m_name, false);
            g.m_activeSelf = orig.m_activeSelf;
            g.m_tag = orig.m_tag;
            map[orig] = g;
            Transform ot = orig.m_transform, gt = g.m_transform;
            map[ot] = gt;
            gt.m_localPosition = ot.m_localPosition;
            gt.m_localEuler = ot.m_localEuler;
            gt.m_localScale = ot.m_localScale;
            if ((object)parent != null)
            {
                gt.m_parent = parent.m_transform;
                parent.m_transform.m_children.Add(gt);
            }
            foreach (Component c in orig.m_components)
            {
                if (c is Transform) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(g, nc);
                if (c is Behaviour b) ((Behaviour)nc).m_enabled = b.m_enabled;
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform child in ot.m_children)
                CloneStructure(child.m_go, g, map, pairs);
            return g;
        }

        // References inside the clone's hierarchy are remapped; arrays and lists are copied with the same remapping.
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : value;
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                if (array.Rank == 1)
                    for (int i = 0; i < copy.Length; i++)
                    {
                        object e = copy.GetValue(i);
                        if (e is Object eo && map.TryGetValue(eo, out Object me)) copy.SetValue(me, i);
                    }
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)value;
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object e in list)
                    copy.Add(e is Object eo && map.TryGetValue(eo, out Object me) ? me : e);
                return copy;
            }
            return value;
        }

        // ---------------------------------------------------------------- scenes

        internal static AsyncOperation RequestScene(string name, bool async)
        {
            s_pendingScene = name;
            // The operation reports 0.9 at once and completes in the first ScenePass that finds
            // activation allowed. In Unity, progress climbs over several frames while the scene
            // loads.
            s_pendingOp = async ? new AsyncOperation { m_progress = 0.9f } : null;
            return s_pendingOp;
        }

        static void ScenePass()
        {
            if (s_pendingScene == null) return;
            if (s_pendingOp != null && !s_pendingOp.allowSceneActivation) return;
            string name = s_pendingScene;
            AsyncOperation op = s_pendingOp;
            s_pendingScene = null;
            s_pendingOp = null;
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && (object)go.m_transform.m_parent == null && !go.m_assetRoot && !go.m_keepOnLoad)
                    DestroyGameObject(go);
            Application.s_loadedLevelName = name;
            if (SceneLoader != null)
            {
                try { SceneLoader(name); }
                catch (Exception e) { LogException(e); }
            }
            if (op != null)
            {
                op.m_progress = 1f;
                op.m_done = true;
            }
        }
    }
}
