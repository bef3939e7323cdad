/*
 * At start, destroys a scene object found by the name Cube.
 */
using UnityEngine;

public class Destrozar : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(GameObject.Find("Cube"));
    }
}
