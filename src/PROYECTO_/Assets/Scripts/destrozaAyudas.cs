/*
 * On collision, removes pickups silently and plays the crash clip for anything else.
 */
using UnityEngine;
public class destrozaAyudas : MonoBehaviour
{
    public AudioClip crash;
    public AudioClip scoreSonido;

    public virtual void OnCollisionEnter(Collision Golpe)
    {
        if (Golpe.gameObject.name == "masbalas" || Golpe.gameObject.name == "masvida")
            Destroy(Golpe.gameObject);
        else
            GetComponent<AudioSource>().PlayOneShot(crash);
        // A Cubo has already gone through the else branch above, so it plays both the crash and
        // score clips.
        if (Golpe.gameObject.name == "Cubo")
        {
            Destroy(Golpe.gameObject);
            GetComponent<AudioSource>().PlayOneShot(scoreSonido);
        }
            

    }

}
