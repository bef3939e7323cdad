/*
 * Runs an enemy as a three-state timer loop. In quieto it waits 1 second, takes a snapshot of the
 * player's position and switches to caminando. In caminando it faces that point and pushes its
 * rigidbody forward until it is within 10 units or 5 seconds pass. In disparando it faces the
 * player, fires one bullet and returns to quieto after 2 seconds. The disp flag limits each cycle
 * to one shot and is reset only when a new destination is picked. The timers advance by
 * Time.deltaTime, so they stop while timeScale is 0.
 */
using UnityEngine;

public class Enemigo : MonoBehaviour
{
    public GameObject enemigo;
    public GameObject jugador;
    public int velocidad;
    public GameObject balaPrefabricada;
    public GameObject puntoSalida;
    public object contador;
    public AudioClip Boom;
    public GameObject campito;

    /// <summary>
    /// estado_caminando is never assigned, so walking is state 0, shooting is 1 and idle is 2.
    /// </summary>
    public int estado_caminando;
    public int estado_disparando;
    public int estado_quieto;
    public float tiempoQuieto;
    public float tiempoDisparando;
    public float tiempoCaminando;
    public int disp;
    Vector3 puntoDestino;
    public Enemigo()
    {
        velocidad = 1;
        estado_disparando = 1;
        estado_quieto = 2;
        disp=1;
        estado = estado_quieto;

    }
    /// <summary>
    /// Starts at 2 (idle), so the first action is the 1-second wait.
    /// </summary>
    public int estado = 2;

    public virtual void Update()
    {
        if (enemigo.transform.position.y < -300)
            Destroy(enemigo);
        Vector3 vector = new Vector3(0, -18, 0);
        campito.transform.Rotate(vector);
        if (estado == estado_caminando)
            Caminando();
        else if (estado == estado_disparando)
            Disparando();
        else if (estado == estado_quieto)
            Quieto();
    }
    public virtual void Caminando()
    {
        transform.LookAt(puntoDestino);
        Vector3 fuerza = transform.TransformDirection(new Vector3(0, 0, 1));
        GetComponent<Rigidbody>().AddForce(fuerza * velocidad);
        tiempoCaminando += Time.deltaTime;
        // The 5-second cap ends the walk even if the target point is never reached.
        if (Vector3.Distance(transform.position, puntoDestino) < 10 || tiempoCaminando > 5)
        {
            estado = estado_disparando;
            tiempoCaminando = 0;
        }

    }
    public virtual void Disparando()
    {
        tiempoDisparando += Time.deltaTime;
        if (tiempoDisparando > 2)
        {
            estado = estado_quieto;
            tiempoDisparando = 0;
        }
        transform.LookAt(jugador.transform);

        if(disp==1){

            int velocidad = 200;
            GameObject bala = Instantiate(balaPrefabricada, puntoSalida.transform.position, Quaternion.identity);
            bala.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(0, 0, 1) * velocidad);
            Destroy(bala, 5);
            disp=0;
            GetComponent<AudioSource>().PlayOneShot(Boom);
        }
    }
    public virtual void EncontrarDestino()
    {
        puntoDestino = jugador.transform.position;
        disp=1;
    }
    public virtual void Quieto()
    {
        tiempoQuieto += Time.deltaTime;
        if (tiempoQuieto > 1)
        {
            tiempoQuieto = 0;
            EncontrarDestino();
            estado = estado_caminando;
        }
    }


}
