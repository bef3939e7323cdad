using UnityEngine;

public class Destrozar : MonoBehaviour
{
    public Destrozar() { }

    public virtual void Start()
    {
        Destroy(GameObject.Find("Cube"));
    }
}
