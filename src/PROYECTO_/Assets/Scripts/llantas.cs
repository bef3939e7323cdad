/*
 * Spins llanta about its y axis while an arrow key is held: 8 degrees per frame on Up and 4
 * degrees the other way on Down.
 */
using UnityEngine;

public class llantas : MonoBehaviour
{
    public GameObject llanta;
    public virtual void Update()
    {
        if (Input.GetKey("up"))
        {
            Vector3 vector = new Vector3(0, -8, 0);
            llanta.transform.Rotate(vector);
        }

        if (Input.GetKey("down"))
        {
            Vector3 vector = new Vector3(0, 4, 0);
            llanta.transform.Rotate(vector);
        }
    }
}
