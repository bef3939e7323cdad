/*
 * Plays puntoSalida's sound and fires a bullet prefab from it each time the End key is released.
 */
using UnityEngine;

public class Disparar2 : MonoBehaviour
{
    public GameObject balaPrefabricada;
    public GameObject puntoSalida;

    public virtual void Disparar()
    {
        int velocidad = 100;
        GameObject bala = Instantiate(balaPrefabricada, puntoSalida.transform.position, Quaternion.identity);
        // The bullet travels along this object's local x axis at 100 units per second, converted
        // to world space.
        bala.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(1, 0, 0) * velocidad);
    }
    public virtual void Update()
    {
        if (Input.GetKeyUp("end"))
        {
            puntoSalida.GetComponent<AudioSource>().Play();
            Disparar();
        }
    }
}
