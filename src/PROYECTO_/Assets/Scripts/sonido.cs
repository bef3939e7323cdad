using UnityEngine;


public class sonido : MonoBehaviour
{
    public GameObject ayuda;
    public sonido() { }
    
    public virtual void OnCollisionEnter()
    {
        ayuda.GetComponent<AudioSource>().Play();
        
    }
}
