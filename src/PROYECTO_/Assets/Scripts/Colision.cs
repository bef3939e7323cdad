/*
 * On any collision except with the terrain, spawns one of three explosion prefabs at this object's
 * position and destroys the other object unless it is CARRO2 or Enemigo1.
 */
using UnityEngine;

public class Colision : MonoBehaviour
{
    public GameObject explosion1;
    public GameObject explosion2;
    public GameObject explosion3;
    public int puntaje;
    public virtual void OnCollisionEnter(Collision Golpe)
    {
        // Integer Random.Range excludes the upper bound, so numero is 1, 2 or 3 and exactly one
        // branch below fires.
        int numero = Random.Range(1, 4);
        if (Golpe.gameObject.name != "Terrain")
        {
        if (numero == 1)
            Instantiate(explosion1, transform.position, Quaternion.identity);
        if (numero == 2)
            Instantiate(explosion2, transform.position, Quaternion.identity);
        if (numero == 3)
            Instantiate(explosion3, transform.position, Quaternion.identity);
        if (Golpe.gameObject.name != "CARRO2" && Golpe.gameObject.name != "Enemigo1")
            Destroy(Golpe.gameObject);
        }
    }
}
