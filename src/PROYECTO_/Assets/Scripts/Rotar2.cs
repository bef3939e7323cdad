/*
 * Tilts cubo 2 degrees per frame about its z axis while Left or Right is held together with Up or
 * Down, and pitches it 5 degrees about x while Return is held.
 */
using UnityEngine;

public class Rotar2 : MonoBehaviour
{
    public GameObject cubo;

    public virtual void Update()
    {
        if (Input.GetKey("left"))
            if (Input.GetKey("up") || Input.GetKey("down"))
            {
                Vector3 vector = new Vector3(0, 0, -2);
                cubo.transform.Rotate(vector);
            }

        if (Input.GetKey("right"))
            if (Input.GetKey("up") || Input.GetKey("down"))
            {
                Vector3 vector = new Vector3(0, 0, 2);
                cubo.transform.Rotate(vector);
            }
        if (Input.GetKey("return"))
        {
            Vector3 vector = new Vector3(5, 0, 0);
            cubo.transform.Rotate(vector);
        }
    }
}
