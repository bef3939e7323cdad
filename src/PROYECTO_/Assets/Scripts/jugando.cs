/*
 * Runs the match HUD and game flow. Update spins the portal, lowers the volume while paused and
 * toggles pause on P. OnGUI recounts tagged enemies and cubes to show the score, enemy count and
 * elapsed time. Pausing sets Time.timeScale to 0, which the input scripts check before acting. The
 * end message shows when Jugador is destroyed or no enemies remain, and resultados then stops the
 * clock through reloj.
 */
using UnityEngine;

public class jugando : MonoBehaviour
{
    public GameObject Jugador;
    public GameObject portal;
    public int puntaje;
    public int reloj;
    public int tiempoF;
    public bool paused;

    public virtual void resultados()
    {
        GUI.Box(new Rect(200, 230, 400, 25), "Puntaje total: " + puntaje);
        GUI.Box(new Rect(200, 260, 400, 25), "Tiempo de partida: " + tiempoF + " segundos");
        reloj=1;
    }
    public virtual void pausar()
    {
        if (!paused)
        {
            Time.timeScale = 0;
            paused = true;
        }
        else
        {
            Time.timeScale = 1;
            paused = false;
        }
    }
    public virtual void Update()
    {        
        Vector3 vector = new Vector3(0, 8, 0);
        portal.transform.Rotate(vector);
        if (Time.timeScale == 0)
            AudioListener.volume = 0.2F;
        else
            AudioListener.volume = 1.0F;

        if (Input.GetKeyUp("p"))
            pausar();
    }
    public virtual void OnGUI()
    {
        GameObject[] enemigos = GameObject.FindGameObjectsWithTag("Enemigos");
        GameObject[] cubos = GameObject.FindGameObjectsWithTag("Cubos");
        GameObject[] esferas = GameObject.FindGameObjectsWithTag("Esferas");
        // The score is worked out from what has been removed rather than stored: with 12 of 15
        // enemies and 3 of 5 cubes left, (3 × 200) + (2 × 800) = 2200.
        puntaje = ((15 - enemigos.Length) * 200) + ((5-cubos.Length) * 800);
        GUI.Box(new Rect(460, 10, 100, 20), "Puntaje: " + puntaje);
        GUI.Box(new Rect(230, 10, 100, 20), "Enemigos: " + enemigos.Length);
        GUI.Box(new Rect(340, 10, 100, 20), "Tiempo: " + tiempoF);
        
        if(paused)
            GUI.Box(new Rect(200, 200, 400, 50), "JUEGO PAUSADO");

        if(GUI.Button (new Rect (10,340,120,30), "Salir del Juego"))
                    Application.Quit ();        
        
        if(GUI.Button (new Rect (10,300,120,30), "Reiniciar Juego")){
            puntaje=0;
            reloj=0;
            tiempoF=0;
            Time.timeScale = 1;
            Application.LoadLevel ("carro");}
           
        
        if(GUI.Button (new Rect (10,380,120,30), "Pausa/Jugar"))
            pausar();

        // reloj stays 0 until resultados sets it, so the time shown stops when the game ends.
        if (reloj==0)
            tiempoF=Mathf.RoundToInt(Time.timeSinceLevelLoad);
        
        // A destroyed Unity object compares equal to null, so this branch runs once the player car
        // is gone.
        if(Jugador == null)
        {
        GUI.Box(new Rect(200, 200, 400, 50), "Has sido destruido, juego terminado!");
        resultados();
        
        }

        if(enemigos.Length==0)
        {
            GUI.Box(new Rect(200, 200, 400, 25), "Que bien! Has terminado con todos!");
            resultados();
        }




        
    }
    
        
}
