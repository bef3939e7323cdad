/*
 * Moves cubo along its local x axis, 0.3 units per frame on Up and 0.1 back on Down, with no pause
 * check.
 */
using UnityEngine;

public class Mover2 : MonoBehaviour
{
    public GameObject cubo;

    public virtual void Update()
    {
        if (Input.GetKey("up"))
        {
            Vector3 vector = new Vector3(1, 0, 0);
            cubo.transform.Translate(vector * 0.3f);
        }

        if (Input.GetKey("down"))
        {
            Vector3 vector = new Vector3(-1, 0, 0);
            cubo.transform.Translate(vector * 0.1f);
        }
    }
}
