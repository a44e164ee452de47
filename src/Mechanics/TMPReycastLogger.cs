/*
 * Logs the UI object under the mouse when the left button is pressed, by raycasting the mouse
 * position through every raycaster the current event system knows.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.InputSystem;

namespace Mechanics
{
    public class TMPReycastLogger : MonoBehaviour
    {
        private void Update()
        {
            // Returns early when no mouse device is present, such as on a touch-only setup.
            if(Mouse.current == null)
                return;
            if (Mouse.current.leftButton.wasPressedThisFrame)
            {
                var pointerData = new PointerEventData(EventSystem.current)
                {
                    position = Mouse.current.position.ReadValue()
                };

                var results = new List<RaycastResult>();
                EventSystem.current.RaycastAll(pointerData, results);

                // RaycastAll sorts its hits so that index 0 is the topmost one, and only that hit
                // is logged.
                if (results.Count > 0)
                    Debug.Log("Hit UI: " + results[0].gameObject.name);
                else
                    Debug.Log("No UI hit");
            }
        }
    }
}
