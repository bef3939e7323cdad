/*
 * Slides cubo along its local x axis, 0.3 units per frame forward with W and 0.1 back with S.
 */
using UnityEngine;

public class Movercamara : MonoBehaviour
{
    public GameObject cubo;

    public virtual void Update()
    {
        if (Input.GetKey("w"))
        {
            Vector3 vector = new Vector3(1, 0, 0);
            cubo.transform.Translate(vector * 0.3f);
        }

        if (Input.GetKey("s"))
        {
            Vector3 vector = new Vector3(-1, 0, 0);
            cubo.transform.Translate(vector * 0.1f);
        }
    }
}
