/*
 * Static helpers that poll Unity's Input for a left mouse press or a touch in the current frame
 * and, where needed, cast a ray from the main camera through that screen point to see what it
 * hits. Each helper checks the mouse first and then every touch, so when several inputs begin in
 * one frame the last touch that began decides the result. HasScreenTouchClickBegan and
 * HasScreenTouchClickEnded share one static flag, so Began must be called before Ended can report
 * anything.
 */
using UnityEngine;

namespace IxmeNo.JInput
{
    public class TouchSelection
    {
        /// <summary>
        /// Only ever set to true, by every call to HasScreenTouchClickBegan, whether or not a touch
        /// began.
        /// </summary>
        private static bool _touchInProgress;

        public static bool HasLeftClickOrTouchedCollider(Collider collider)
        {
            bool result = false;

            // GetMouseButtonDown is true only in the frame the button went down, so holding the
            // button does not repeat the hit.
            if (Input.GetMouseButtonDown(0))
            {
                result = IsHitCollider(Input.mousePosition, collider);
            }

            // mobile device touch
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // Overwrites the mouse result: a mouse hit followed by a beginning touch that
                    // misses returns false.
                    result = IsHitCollider(touch.position, collider);
                }
            }

            return result;
        }

        public static GameObject HasLeftClickOrTouchedObject(string objectName)
        {
            GameObject selection = null;

            if (Input.GetMouseButtonDown(0))
            {
                selection = IsHit(Input.mousePosition, objectName);
            }

            // mobile device touch
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    selection = IsHit(touch.position, objectName);
                }
            }

            return selection;
        }

        public static bool IsHitCollider(Vector3 inputPosition, Collider collider)
        {
            bool result = false;

            Ray ray = Camera.main.ScreenPointToRay(inputPosition);
            RaycastHit hit = new RaycastHit();

            // Only the nearest collider within 1000 units counts, so any object in front of the
            // wanted collider blocks it.
            if (Physics.Raycast(ray, out hit, 1000) && hit.collider == collider)
            {
                result = true;
            }

            return result;
        }

        public static GameObject IsHit(Vector3 inputPosition, string objectName)
        {
            GameObject output = null;

            Ray ray = Camera.main.ScreenPointToRay(inputPosition);
            RaycastHit hit = new RaycastHit();

            // The name must match exactly; a hit on any other object gives null.
            if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject.name == objectName)
            {
                output = hit.collider.gameObject;
            }

            return output;
        }

        public static bool IsScreenTouchedClicked(out Vector3 touchPosition)
        {
            bool wasTouched = false;
            // Stays the zero vector when nothing was touched; otherwise it holds screen pixel
            // coordinates with z zero.
            touchPosition = new Vector3();

            if (Input.GetMouseButtonDown(0))
            {
                wasTouched = true;
                touchPosition = Input.mousePosition;
            }

            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    wasTouched = true;
                    touchPosition = touch.position;
                }

            }

            return wasTouched;
        }

        public static bool HasScreenTouchClickBegan(out Vector3 touchPosition)
        {            
            _touchInProgress = true;
            bool hasBegan = false;
            touchPosition = new Vector3();
            
            if (Input.GetMouseButtonDown(0))
            {
                hasBegan = true;
                touchPosition = Input.mousePosition;
            }
            
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    hasBegan = true;
                    touchPosition = touch.position;
                }
            }
            
            return hasBegan;
        }

        public static bool HasScreenTouchClickEnded()
        {
            bool result = false;

            // A release of the left button or any touch ending in this frame counts.
            if (Input.GetMouseButtonUp(0))
            {
                result = true;
            }

            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Ended)
                {
                    result = true;
                }
            }

            // No end is reported until HasScreenTouchClickBegan has been called at least once.
            if (result && _touchInProgress)
            {
                return result;
            }

            return false;
        }
    }
}
