/*
 * While the game is unpaused, fires bullets on the Fire1 button from a count of 30 that drops by
 * one per shot; firing stops at zero.
 */
using UnityEngine;

public class a : MonoBehaviour
{
    public GameObject balaPrefabricada;
    public GameObject puntoSalida;
    public int balas;
    public a()
    {
        balas = 30;
    }

    public virtual void Disparar()
    {
        int velocidad = 100;
        GameObject bala = Instantiate(balaPrefabricada, puntoSalida.transform.position, Quaternion.identity);
        // Each bullet moves along the local forward axis at 100 units per second and is removed
        // after 5 seconds.
        bala.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(0, 0, 1) * velocidad);
        Destroy(bala, 5);
    }
    public virtual void Update()
    {
        if (Time.timeScale == 1)
        {
        if (Input.GetButtonDown("Fire1") && balas > 0)
        {
            puntoSalida.GetComponent<AudioSource>().Play();
            Disparar();
            balas--;
        }
        }

    }
}
