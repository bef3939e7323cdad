/*
 * Plays the AudioSource on ayuda whenever this object collides with anything.
 */
using UnityEngine;


public class sonido : MonoBehaviour
{
    public GameObject ayuda;
    
    public virtual void OnCollisionEnter()
    {
        ayuda.GetComponent<AudioSource>().Play();
        
    }
}
