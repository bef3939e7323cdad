/*
 * While the game is unpaused, turns cubo 2 degrees per frame about y with the arrow keys or a
 * landscape device tilt. It also rolls cubo 5 degrees per frame about z while R is held.
 */
using UnityEngine;

public class Rotar : MonoBehaviour
{
    public GameObject cubo;

    public virtual void Update()
    {
        if (Time.timeScale == 1)
        {
            if (Input.GetKey("left") || Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
            {
                Vector3 vector = new Vector3(0, -2, 0);
                cubo.transform.Rotate(vector);
            }

            if (Input.GetKey("right") || Input.deviceOrientation == DeviceOrientation.LandscapeRight)
            {
                Vector3 vector = new Vector3(0, 2, 0);
                cubo.transform.Rotate(vector);
            }
            if (Input.GetKey("r"))
            {
                Vector3 vector = new Vector3(0, 0, 5);
                cubo.transform.Rotate(vector);
            }
        }
    }
}
