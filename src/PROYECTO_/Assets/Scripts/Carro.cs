/*
 * Drives the player car's state: energia and balas start at 10 and 20, show as two GUI boxes, and
 * change when the car collides with objects of certain names. A bullet hit costs one energy, and
 * CARRO2 is destroyed when energy reaches zero; pickups add 3 energy or 5 bullets and play a
 * sound. While Time.timeScale is 1, each frame spins campito and each Jump press fires one bullet
 * if any remain. CARRO2 is also destroyed if it falls below y = -100.
 */
using UnityEngine;

public class Carro : MonoBehaviour
{
    public int energia;
    public int balas;
    public GameObject balaPrefabricada;
    public GameObject puntoSalida;
    public GameObject CARRO2;
    public AudioClip Audiobalas;
    public AudioClip Audioenergia;
    public GameObject campito;
    public Carro()
    {
        energia = 10;
        balas = 20;
    }

    public virtual void OnGUI()
    {
        GUI.Box(new Rect(10, 10, 100, 20), "Energia: " + energia);
        GUI.Box(new Rect(120, 10, 100, 20), "Balas: " + balas);
    }

    public virtual void decrementar()
    {
        energia--;
        // Uses <=, so starting from 10 energy with no pickups, the car is destroyed on the tenth
        // bullet hit.
        if (energia <= 0)
            Destroy(CARRO2);
    }

    public virtual void incrementar()
    {
        energia = energia + 3;
        GetComponent<AudioSource>().PlayOneShot(Audioenergia);
    }

    public virtual void incrementarbalas()
    {
        balas = balas + 5;
        GetComponent<AudioSource>().PlayOneShot(Audiobalas);
    }

    public virtual void OnCollisionEnter(Collision Golpe)
    {
        // Instantiate appends "(Clone)" to the prefab name, so this matches spawned copies of a
        // prefab named Bala.
        if (Golpe.gameObject.name == "Bala(Clone)")
            decrementar();
        if (Golpe.gameObject.name == "masvida")
            incrementar();
        if (Golpe.gameObject.name == "masbalas")
            incrementarbalas();
    }
    public virtual void Disparar()
    {
        int velocidad = 300;
        GameObject bala = Instantiate(balaPrefabricada, puntoSalida.transform.position, Quaternion.identity);
        bala.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(0, 0, 1) * velocidad);
        Destroy(bala, 5);
    }

    public virtual void Update()
    {
        if (CARRO2.transform.position.y < -100)
            Destroy(CARRO2);
        if (Time.timeScale == 1)
        {
        Vector3 vector = new Vector3(0, -18, 0);
        campito.transform.Rotate(vector);
        if (Input.GetButtonDown("Jump") && balas > 0)
        {
            puntoSalida.GetComponent<AudioSource>().Play();
            Disparar();
            balas--;
        }
        }

    }
}
