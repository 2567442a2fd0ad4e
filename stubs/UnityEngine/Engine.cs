// Stand-in for the Unity engine: the scene's live objects and the frame step that the host calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        private static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>
        /// Runs one frame with these keys held: Update, the bodies' moves and trigger contacts, OnGUI,
        /// then the destroys and a scene load, and Start on whatever has not started yet.
        /// </summary>
        public static void Step(float deltaTime, params KeyCode[] keys)
        {
            Input.Hold(keys);
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Send("Update");
            Move(deltaTime);
            GUI.boxes.Clear();
            Send("OnGUI");
            foreach (GameObject gameObject in destroyed)
            {
                objects.Remove(gameObject);
            }
            destroyed.Clear();
            if (SceneManager.toLoad != null)
            {
                SceneManager.Load();
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (behaviour.enabled && !behaviour.started)
                {
                    behaviour.started = true;
                    // Start runs here, after this frame's Update, so a behaviour that is new this
                    // frame first updates in the next; Unity calls Start just before a behaviour's
                    // first Update.
                    Call(behaviour, "Start");
                }
            }
        }

        internal static void Clear()
        {
            objects.Clear();
            touching.Clear();
            GUI.boxes.Clear();
        }

        private static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (behaviour.enabled && behaviour.started)
                {
                    Call(behaviour, message);
                }
            }
        }

        // There is no gravity: the game is seen from above.
        private static void Move(float deltaTime)
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.transform.Translate(body.velocity.x * deltaTime, body.velocity.y * deltaTime, 0);
            }
            BoxCollider2D[] boxes = Object.FindObjectsOfType<BoxCollider2D>();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
            {
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    // Any two overlapping boxes raise OnTriggerEnter2D on both objects, with no
                    // Rigidbody2D or trigger flag needed and no exit or stay messages; Unity sends
                    // trigger messages only when a collider is a trigger and a Rigidbody2D takes
                    // part.
                    if (Overlap(boxes[i], boxes[j]))
                    {
                        now.Add((boxes[i], boxes[j]));
                        if (!touching.Contains((boxes[i], boxes[j])))
                        {
                            Enter(boxes[i], boxes[j]);
                            Enter(boxes[j], boxes[i]);
                        }
                    }
                }
            }
            touching = now;
        }

        private static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 distance = a.transform.position - b.transform.position;
            Vector3 scaleA = a.transform.localScale, scaleB = b.transform.localScale;
            return Math.Abs(distance.x) < (a.size.x * Math.Abs(scaleA.x) + b.size.x * Math.Abs(scaleB.x)) / 2
                && Math.Abs(distance.y) < (a.size.y * Math.Abs(scaleA.y) + b.size.y * Math.Abs(scaleB.y)) / 2;
        }

        private static void Enter(BoxCollider2D box, BoxCollider2D other)
        {
            foreach (MonoBehaviour behaviour in box.gameObject.components.FindAll(c => c is MonoBehaviour))
            {
                Call(behaviour, "OnTriggerEnter2D", other);
            }
        }

        // Unity finds these messages by name, private or public.
        private static void Call(MonoBehaviour behaviour, string message, params object[] args)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
