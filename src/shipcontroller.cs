/*
 * Steers and drives the boat's rigidbody from on-screen controls. Button press and release
 * handlers set turn flags. Each frame, Update reads the "boatcontrol" slider as throttle, applies
 * yaw torque and forward force scaled by frame time, and switches the particle objects by throttle
 * sign. The reversing flag set there inverts the steering of later frames. camFunc alternates
 * between two child objects of "Pivot".
 */
using UnityEngine;
using UnityEngine.UI;

public class shipcontroller : MonoBehaviour {
    private Rigidbody rbody;
    /// <summary>
    /// Needs at least four entries: index 2 shows while moving forward, 0 and 1 at rest, 3 while
    /// reversing.
    /// </summary>
    public GameObject[] particles;
    public float turnspeed = 600;
    public float accelerationspeed = 1000;
    bool turnleftFlag;
    bool turnrightFlag;
    bool isCamOn;
    float h;
    private bool isShipIsReversing;
    void Start () {
        rbody = GetComponent<Rigidbody> ();

    }


    void Update () {
        // If both turn flags are set, left wins. While reversing, the sign flips, so left gives
        // +0.9 instead of -0.9.
        if (turnleftFlag) {
            if (isShipIsReversing) h = 0.9f;
            else h = -0.9f;
        } else if (turnrightFlag) {
            if (isShipIsReversing) h = -0.9f;
            else h = 0.9f;
        } else {
            h = 0;

        }
        float v = GameObject.Find ("boatcontrol").GetComponent<Slider> ().value;
        rbody.AddTorque (0, h * turnspeed * Time.deltaTime, 0);
        // A negative slider value makes v negative, so the force pushes backward.
        rbody.AddForce (transform.forward * v * accelerationspeed * Time.deltaTime);
        // A value such as 0.05, between -0.1 and 0.1 but not zero, matches none of the three
        // branches, so the particles and the reversing flag keep their previous state.
        if (GameObject.Find ("boatcontrol").GetComponent<Slider> ().value > 0.1f) {
            particles [2].SetActive (true);
            particles [1].SetActive (false);
            particles [0].SetActive (false);
            particles [3].SetActive (false);
            isShipIsReversing = false;
        }
        if (GameObject.Find ("boatcontrol").GetComponent<Slider> ().value == 0) {
            particles [0].SetActive (true);
            particles [1].SetActive (true);
            particles [2].SetActive (false);
            particles [3].SetActive (false);
            isShipIsReversing = false;
        }
        if (GameObject.Find ("boatcontrol").GetComponent<Slider> ().value < -0.1f) {
            particles [0].SetActive (false);
            particles [1].SetActive (false);
            particles [2].SetActive (false);
            particles [3].SetActive (true);
            isShipIsReversing = true;
        }


    }

    public void camFunc () {
        // Both children are hidden first so exactly one is active afterward. The first call shows
        // child 1.
        GameObject.Find ("Pivot").transform.GetChild (0).gameObject.SetActive (false);
        GameObject.Find ("Pivot").transform.GetChild (1).gameObject.SetActive (false);
        if (!isCamOn) {
            isCamOn = true;
            GameObject.Find ("Pivot").transform.GetChild (1).gameObject.SetActive (true);
        } else {
            isCamOn = false;
            GameObject.Find ("Pivot").transform.GetChild (0).gameObject.SetActive (true);
        }
    }

    /// <summary>
    /// The turn handlers come in press/release pairs, and each turn flag stays set until its
    /// release handler runs.
    /// </summary>
    public void turnleftUp () {
        turnleftFlag = false;

    }

    public void turnleftDown () {
        turnleftFlag = true;
    }

    public void turnRightup () {
        turnrightFlag = false;
    }

    public void turnRightDown () {
        turnrightFlag = true;
    }
    public void resetslidervalue () {
        // A zero value selects the resting branch in the next Update.
        GameObject.Find ("boatcontrol").GetComponent<Slider> ().value = 0;
    }
}
