/*
 * Works the same as sonido_carro: pressing W or S starts acelerarsonido's AudioSource.
 */
using UnityEngine;

public class sonido_carro2 : MonoBehaviour
{
    public GameObject acelerarsonido;

    // Update is called once per frame
    public virtual void Update()
    {
        // The argument 5 is a delay in samples, not a volume or clip index.
        if (Input.GetKeyDown("w"))
            acelerarsonido.GetComponent<AudioSource>().Play(5);

        if (Input.GetKeyDown("s"))
            acelerarsonido.GetComponent<AudioSource>().Play(5);
    }
}
