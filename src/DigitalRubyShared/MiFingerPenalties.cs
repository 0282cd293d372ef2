using System;
using System.Collections.Generic;
using DigitalRubyShared;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DigitalRubyShared
{
    /// <summary>
    /// Pushes every rigidbody on the Player layer near a finished swipe's path. Reacts to every
    /// swipe and can reload scene 0.
    /// </summary>
    public class MiFingerPenalties : MonoBehaviour
    {
        /// <summary>
        /// Single-bit mask for the Player layer, set in Start. Layer 8 would give 1 &lt;&lt; 8 =
        /// 256.
        /// </summary>
        private int mascara;

        public int fuerza = 12;

        private SwipeGestureRecognizer swipeGesture;

        [Tooltip("Controls how the swipe gesture ends. See SwipeGestureRecognizerSwipeMode enum for more details.")]
        public SwipeGestureRecognizerEndMode SwipeMode;

        /// <summary>
        /// Holds start and end points in pairs.
        /// </summary>
        private readonly List<Vector3> swipeLines = new List<Vector3>();

        private void DebugText(string text, params object[] format)
        {

        }

        private void HandleSwipe(float endX, float endY)
        {                        
            // raycast into the scene to see if anything was tapped by our swipe gesture
            Vector2 start = new Vector2(swipeGesture.StartFocusX, swipeGesture.StartFocusY);
            Vector3 startVector = Camera.main.ScreenToWorldPoint(start);
            Vector3 vector2 = Camera.main.ScreenToWorldPoint(new Vector2(endX, endY));
            float distance = Vector3.Distance(startVector, vector2);
            // Flattened onto z = 0 for the 2D cast, after the distance has already been measured.
            startVector.z = vector2.z = 0.0f;

            swipeLines.Add(startVector);
            swipeLines.Add(vector2);

            // remove old segments that are off screen to save memory
            if (swipeLines.Count > 4)
            {
                // Four points are two segments, so only the two newest swipes are kept.
                swipeLines.RemoveRange(0, swipeLines.Count - 4);
            }

            // This bit checks all things on the player layer will react to the hit
            RaycastHit2D[] saveR = Physics2D.CircleCastAll(startVector, 200.0f, (vector2 - startVector).normalized, distance, mascara);

            // The cast above has a 200-unit radius, so anything on the Player layer within that
            // band of the path counts as hit.
            if (saveR.Length != 0)
            {
                // Mapping the screen origin and the velocity point separately and subtracting them
                // cancels the camera offset. What remains is the velocity in world units. At 100
                // pixels per unit, (500, 0) becomes (5, 0), and with fuerza 12 the force is (60,
                // 0).
                Vector3 inicio = Camera.main.ScreenToWorldPoint(Vector3.zero);
                Vector3 fin = Camera.main.ScreenToWorldPoint(new Vector3(swipeGesture.VelocityX, swipeGesture.VelocityY,Camera.main.nearClipPlane));                
                var vector = fin - inicio;

                Vector2 direcc = vector * fuerza;

                foreach (RaycastHit2D direccionRayo in saveR)
                {
                    // Every hit gets the same force whatever its distance. Applying it at the hit
                    // point lets an off-centre hit spin the body.
                    direccionRayo.rigidbody.AddForceAtPosition(direcc, direccionRayo.point);
                }
            }
        }

        private void SwipeGestureCallback(GestureRecognizer gesture)
        {
            // Only a finished swipe pushes; other states are ignored.
            if (gesture.State == GestureRecognizerState.Ended)
            {
                HandleSwipe(gesture.FocusX, gesture.FocusY);
                DebugText("Swiped from {0},{1} to {2},{3}; velocity: {4}, {5}", gesture.StartFocusX, gesture.StartFocusY, gesture.FocusX, gesture.FocusY,
                    swipeGesture.VelocityX, swipeGesture.VelocityY);
                
            }
        }

        private void CreateSwipeGesture()
        {
            swipeGesture = new SwipeGestureRecognizer();
            swipeGesture.Direction = SwipeGestureRecognizerDirection.Any;
            swipeGesture.StateUpdated += SwipeGestureCallback;
            swipeGesture.DirectionThreshold = 1.0f; // allow the finger to drift 1 pixel in the opposite direction of the swipe
            swipeGesture.EndMode = SwipeMode;
            FingersScript.Instance.AddGesture(swipeGesture);
        }

        private void PlatformSpecificViewTapUpdated(GestureRecognizer gesture)
        {
            if (gesture.State == GestureRecognizerState.Ended)
            {
                // gesture.PlatformSpecificView is null in Unity, it will be System.UI.View or System.NSView in .NET or whatever the equivalent is on a given platform
                Debug.Log("You triple tapped the platform specific label!");
            }
        }

        private static bool? CaptureGestureHandler(GameObject obj)
        {
            // A name prefix overrides the default capture setting for that object.
            if (obj.name.StartsWith("PassThrough"))
            {
                return false; // pass-through, other things can get the gestures too
            }
            else if (obj.name.StartsWith("NoPass"))
            {
                return true; // nothing else will get the gestures
            }
            return null; // use the default from settings
        }

        private void Start()
        {
            CreateSwipeGesture();

            FingersScript.Instance.CaptureGestureHandler = CaptureGestureHandler; // demo only, this will cause the demo buttons to not reset their state

            FingersScript.Instance.ShowTouches = true; // just for demo purposes

            // Set after the gesture is registered, but a swipe can only end on a later frame.
            mascara = 1 << LayerMask.NameToLayer("Player");

        }

        private void LateUpdate()
        {
            int fingerCount = Input.touchCount;
            if (FingersScript.Instance.TreatMousePointerAsFinger && Input.mousePresent)
            {
                fingerCount += (Input.GetMouseButton(0) ? 1 : 0) + (Input.GetMouseButton(1) ? 1 : 0) + (Input.GetMouseButton(2) ? 1 : 0);
            }
            string touchList = string.Empty;
            int recognizerDownTouchCount = 0;
            foreach (var g in FingersScript.Instance.Gestures)
            {
                recognizerDownTouchCount += g.CurrentTrackedTouches.Count;
            }
            foreach (var t in FingersScript.Instance.CurrentTouches)
            {
                touchList += (":" + t.Id + ":");
            }
        }   

        public void ReloadDemoScene()
        {
            // Loads build index 0 and replaces every loaded scene.
            SceneManager.LoadScene(0, LoadSceneMode.Single);
        }

    }
}
