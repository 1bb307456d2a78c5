// Not part of Unity: what the host does in this stand-in of the engine. The player loop steps
// frames, the input system sets the mouse, and the build settings give the scene order.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// A clean engine: no objects, saved values, scenes or mouse, and time running.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                Object.Destroy(go);
            }
            PlayerPrefs.values.Clear();
            SceneManager.ForgetSceneLoaded();
            SetBuildOrder();
            Time.timeScale = 1;
            SetMouse(new Vector3(), false);
            Input.heldBefore = false;
        }

        /// <summary>
        /// The scenes by build index; the first one is active.
        /// </summary>
        public static void SetBuildOrder(params string[] sceneNames)
        {
            SceneManager.buildOrder = sceneNames;
            SceneManager.active = 0;
        }

        /// <summary>
        /// An object kept outside the scene, for Instantiate to clone.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public static void SetMouse(Vector3 screenPosition, bool buttonHeld)
        {
            Input.mousePosition = screenPosition;
            Input.held = buttonHeld;
        }

        /// <summary>
        /// One frame: Start for behaviours that have not started, Update for every active and
        /// enabled behaviour, then the coroutines that were running before the frame resume.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                behaviours.AddRange(go.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c));
            }
            List<(MonoBehaviour, Coroutine)> running = new List<(MonoBehaviour, Coroutine)>();
            foreach (MonoBehaviour b in behaviours)
            {
                b.coroutines.ForEach(c => running.Add((b, c)));
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.Runs && !b.started)
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.Runs && b.started)
                {
                    b.Call("Update");
                }
            }
            foreach ((MonoBehaviour b, Coroutine c) in running)
            {
                if (b.Runs && b.coroutines.Contains(c) && !c.Advance(Time.deltaTime))
                {
                    b.coroutines.Remove(c);
                }
            }
            Input.heldBefore = Input.held;
        }
    }
}
