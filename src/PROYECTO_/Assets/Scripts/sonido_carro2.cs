using UnityEngine;

public class sonido_carro2 : MonoBehaviour
{
    public GameObject acelerarsonido;
    public sonido_carro2() { }

    // Update is called once per frame
    public virtual void Update()
    {
        if (Input.GetKey("w"))
            acelerarsonido.GetComponent<AudioSource>().Play(5);

        if (Input.GetKey("s"))
            acelerarsonido.GetComponent<AudioSource>().Play(5);
    }
}
