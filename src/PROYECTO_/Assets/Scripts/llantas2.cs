/*
 * Spins llanta about its y axis like llantas but faster: 18 degrees per frame on Up and 8 back on
 * Down.
 */
using UnityEngine;

public class llantas2 : MonoBehaviour
{
    public GameObject llanta;
    public virtual void Update()
    {
        if (Input.GetKey("up"))
        {
            Vector3 vector = new Vector3(0, -18, 0);
            llanta.transform.Rotate(vector);
        }

        if (Input.GetKey("down"))
        {
            Vector3 vector = new Vector3(0, 8, 0);
            llanta.transform.Rotate(vector);
        }
    }
}
