/*
 * While the game is unpaused, moves cubo along its local forward axis: 0.6 units per frame forward
 * on Up and 0.3 backward on Down.
 */
using UnityEngine;

public class Mover : MonoBehaviour
{
    public GameObject cubo;

    public virtual void Update()
    {
        if (Time.timeScale == 1)
        {
            if (Input.GetKey("up"))
            {
                Vector3 vector = new Vector3(0, 0, 1);
                cubo.transform.Translate(vector * 0.6f);
            }

            if (Input.GetKey("down"))
            {
                Vector3 vector = new Vector3(0, 0, -1);
                cubo.transform.Translate(vector * 0.3f);
            }
        }

    }
}
