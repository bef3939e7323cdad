/*
 * Each frame turns toward the player and pushes its rigidbody forward with a force of velocidad,
 * so it chases the player continuously.
 */
using UnityEngine;

public class Enemigo_old : MonoBehaviour
{
    public GameObject jugador;
    public int velocidad;
    public int estado_caminando;
    public int estado_disparando;
    public int estado_quieto;
    public float tiempoQuieto;
    public Vector3 puntoDestino;
    public Enemigo_old()
    {
        velocidad = 1;
        estado_disparando = 1;
        estado_quieto = 2;

    }

    public virtual void Disparar()
    {
    }
    public virtual void Caminar()
    {
        // LookAt aims the full forward axis, so the force also tilts up or down when the player is
        // at a different height.
        transform.LookAt(jugador.transform);
        Vector3 fuerza = transform.TransformDirection(new Vector3(0, 0, 1));
        GetComponent<Rigidbody>().AddForce(fuerza * velocidad);
    }

    public virtual void Update()
    {
        Caminar();
    }


}
