/*
 * Draws an on-screen steering wheel that one touch can grab and turn, and GetAngle reports its
 * angle scaled by a sensitivity factor. Update tracks the holding finger around the wheel centre
 * and keeps the total within plus or minus maximumAngle. On release, Update turns the wheel back
 * toward zero at wheelFreeSpeed degrees per second, and OnGUI draws the texture rotated by the
 * same angle.
 */
using UnityEngine;

public class Direction : MonoBehaviour {
    public Texture2D wheelTexture;
    public float wheelAngle;
    public float maximumAngle = 500;
    public float wheelSize = 256;
    public Vector2 deltaPivot = Vector2.zero;
    public float wheelFreeSpeed = 500;
    public float RectX = 25f;
    public float RectY = 25f;

    bool wheelBeingHeld;
    Rect wheelPosition;
    Vector2 wheelCenter;
    float wheelTempAngle;

    int touchId = -1;

    public GameObject Player;
    Vector2 touchPosition;
    public float DecreasingFactor;
    // Use this for initialization 
    void Start() {
        wheelBeingHeld = false;
        // GUI rectangles measure y from the top, so the wheel sits RectY above the bottom edge;
        // wheelCenter is converted back to touch coordinates, where y grows upward.
        wheelPosition = new Rect(RectX, Screen.height - wheelSize - RectY, wheelSize, wheelSize);
        wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
        wheelAngle = 0;
    }

    public float GetAngle() {
        // With maximumAngle 500 and a factor of 2, a wheel turned to 250 degrees returns 1.
        return (wheelAngle / maximumAngle) * DecreasingFactor;
    }

    // Update is called once per frame 
    void Update() {
		// A stored sensitivity above zero overrides DecreasingFactor every frame, including a
		// value set through AdjustFactor.
		if (PlayerPrefs.GetFloat("sensitivity") > 0) {
			DecreasingFactor = PlayerPrefs.GetFloat("sensitivity");
		}
        if (wheelBeingHeld) {
            foreach (Touch touch in Input.touches) {
                if (touch.fingerId == touchId) {
                    touchPosition = touch.position;
                    if (touch.phase == TouchPhase.Ended ||
                        touch.phase == TouchPhase.Canceled)
                        wheelBeingHeld = false;
                }
            }

            float tempAngle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
            // Vector2.Angle gives an unsigned 0 to 180 measured from straight up, so the side of
            // the centre decides the turn direction; touches within 20 units of the centre add
            // nothing.
            if (Vector2.Distance(touchPosition, wheelCenter) > 20) {
                if (touchPosition.x > wheelCenter.x)
                    wheelAngle += tempAngle - wheelTempAngle;
                else
                    wheelAngle -= tempAngle - wheelTempAngle;
            }

            if (wheelAngle > maximumAngle)
                wheelAngle = maximumAngle;
            else if (wheelAngle < -maximumAngle)
                wheelAngle = -maximumAngle;
            wheelTempAngle = tempAngle;
        }
        else {
            foreach (Touch touch in Input.touches) {
                if (touch.phase == TouchPhase.Began) {
                    if (wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))) {
                        wheelBeingHeld = true;
                        wheelTempAngle = Vector2.Angle(Vector2.up, touch.position - wheelCenter);
                        this.touchId = touch.fingerId;
                    }
                }
            }
            if (!Mathf.Approximately(0, wheelAngle)) {
                // If one step would carry the angle past zero, it is set to exactly 0 instead.
                float deltaAngle = wheelFreeSpeed * Time.deltaTime; if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle)) { wheelAngle = 0; return; }
                if (wheelAngle > 0) { wheelAngle -= deltaAngle; }
                else { wheelAngle += deltaAngle; }
            }
        }
    }

    void OnGUI() {
        Matrix4x4 backupMatrix = GUI.matrix;
        GUIUtility.RotateAroundPivot(wheelAngle, wheelPosition.center - deltaPivot);
        GUI.DrawTexture(wheelPosition, wheelTexture);
        GUI.matrix = backupMatrix;
    }
    public void AdjustFactor(float factor) {
        DecreasingFactor = factor;
    }
}
