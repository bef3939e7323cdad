// Unity's part: builds level "carro" in code and plays it from keys typed on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Builds level "carro", then passes each line of standard input to Nivel.Paso and writes the text
// it returns, until input ends or the game quits. After that it prints every object still in the
// scene with its world position and rotation. Cargar registers Construir as the level's builder
// and loads it through Engine.Load, which clears the old scene first, so calling it again restarts
// the game. Paso turns one line into held keys, a device orientation or a GUI click, runs that
// many engine frames and reports the boxes, sounds and quit they produced.
Nivel.Cargar();
string linea;
// Quit is tested before reading, so a quit stops the loop without taking another line; ReadLine
// gives null at the end of input.
while (!Engine.quit && (linea = Console.ReadLine()) != null)
    Console.Write(Nivel.Paso(linea));
foreach (var g in Engine.scene)
    Console.WriteLine(g.name + " " + g.transform.position + " " + g.transform.rotation);

public static class Nivel
{
    public static void Cargar()
    {
        Engine.levels["carro"] = Construir;
        Engine.quit = false;
        // Time and the quit flag are static and outlive a game. A time scale of 0 would leave
        // deltaTime at 0 and skip physics in Engine.Frame.
        Time.timeScale = 1;
        Engine.Load("carro");
    }

    /// <summary>
    /// An optional frame count comes first. "45 left" holds left for 45 frames, "400" runs 400
    /// frames with no keys, and "up" or "" runs one frame. A zero or negative count runs no frame
    /// and returns the boxes left by the step before.
    /// </summary>
    public static string Paso(string linea)
    {
        string resto = linea.Trim();
        // The line splits into at most two parts, so a key name with a space, such as "left ctrl",
        // stays whole.
        var partes = resto.Split(' ', 2);
        int frames;
        if (int.TryParse(partes[0], out frames))
            resto = partes.Length > 1 ? partes[1] : "";
        else
            frames = 1;
        // Keys are replaced each step, not added to. A key named in consecutive steps stays held,
        // because Frame copies keys to previousKeys after each frame. So GetKeyDown is true only
        // in the first frame that holds the key.
        Engine.keys = new HashSet<string>();
        Input.deviceOrientation = DeviceOrientation.Unknown;
        if (resto.StartsWith("click "))
        {
            // This drops the six characters of "click ". A click forces one frame with no keys, so
            // "5 click Salir del Juego" runs one frame.
            Engine.click = resto.Substring(6);
            frames = 1;
        }
        else
            foreach (var tecla in resto.Split(',').Select(t => t.Trim()).Where(t => t != ""))
                if (tecla.StartsWith("Landscape"))
                    Input.deviceOrientation = Enum.Parse<DeviceOrientation>(tecla);
                else
                    Engine.keys.Add(tecla);
        // Sounds are cleared once per step, not per frame, so the report covers every frame of the
        // step.
        Engine.sounds.Clear();
        for (int i = 0; i < frames && !Engine.quit; i++)
            Engine.Frame();
        Engine.click = null;
        string salida = string.Join(" | ", Engine.boxes) + "\n";
        if (Engine.sounds.Count > 0)
            salida += "sonidos: " + string.Join(", ", Engine.sounds.Distinct()) + "\n";
        return Engine.quit ? salida + "Application.Quit\n" : salida;
    }

    /// <summary>
    /// The GameObject constructor puts the object in the scene. The parent is set before
    /// localPosition, so x, y and z are relative to the parent: puntoSalida at (0, 0, 3) on CARRO2
    /// sits 3 along the car's z axis. Play on the added AudioSource reports the object's own name.
    /// </summary>
    static GameObject Crear(string nombre, float x = 0, float y = 0, float z = 0, GameObject padre = null, bool sonido = false)
    {
        var g = new GameObject(nombre);
        g.transform.parent = padre?.transform;
        g.transform.localPosition = new Vector3(x, y, z);
        if (sonido)
            g.AddComponent<AudioSource>();
        return g;
    }

    /// <summary>
    /// The object is taken out of the scene at once, so it runs no behaviour, takes no part in
    /// physics and GameObject.Find misses it. Object.Instantiate can still copy it.
    /// </summary>
    static GameObject Prefabricado(string nombre)
    {
        var g = new GameObject(nombre);
        Engine.scene.Remove(g);
        return g;
    }

    /// <summary>
    /// Engine.Frame updates behaviours in scene order and then in component order. So the order in
    /// which objects and components are made here is the order they run each frame.
    /// </summary>
    static void Construir()
    {
        var bala = Prefabricado("Bala");
        bala.AddComponent<Rigidbody>();
        var colision = bala.AddComponent<Colision>();
        var balaCarro = Prefabricado("BalaCarro");
        balaCarro.AddComponent<Rigidbody>();
        var colisionbueno = balaCarro.AddComponent<Colisionbueno>();
        colision.explosion1 = colisionbueno.explosion1 = Prefabricado("explosion1");
        colision.explosion2 = colisionbueno.explosion2 = Prefabricado("explosion2");
        colision.explosion3 = colisionbueno.explosion3 = Prefabricado("explosion3");

        var carro2 = Crear("CARRO2", sonido: true);
        carro2.AddComponent<Rigidbody>();
        var salida = Crear("puntoSalida", 0, 0, 3, carro2, true);
        var carro = carro2.AddComponent<Carro>();
        carro.balaPrefabricada = balaCarro;
        carro.puntoSalida = salida;
        carro.CARRO2 = carro2;
        carro.Audiobalas = new AudioClip { name = "Audiobalas" };
        carro.Audioenergia = new AudioClip { name = "Audioenergia" };
        carro.campito = Crear("campito", padre: carro2);
        carro2.AddComponent<Mover>().cubo = carro2;
        carro2.AddComponent<Rotar>().cubo = carro2;
        var arma = carro2.AddComponent<a>();
        arma.balaPrefabricada = balaCarro;
        arma.puntoSalida = salida;
        carro2.AddComponent<llantas>().llanta = Crear("llanta", padre: carro2);
        carro2.AddComponent<sonido_carro>().acelerarsonido = Crear("acelerarsonido", padre: carro2, sonido: true);
        var ayudas = carro2.AddComponent<destrozaAyudas>();
        ayudas.crash = new AudioClip { name = "crash" };
        ayudas.scoreSonido = new AudioClip { name = "scoreSonido" };

        var boom = new AudioClip { name = "Boom" };
        // x runs from -70 to 70 in steps of 10, which makes fifteen enemies in a row at z = 60,
        // all tagged Enemigos.
        for (int x = -70; x <= 70; x += 10)
        {
            var e = Crear("Enemigo1", x, 0, 60, sonido: true);
            e.tag = "Enemigos";
            e.AddComponent<Rigidbody>();
            var salidaEnemigo = Crear("puntoSalida", 0, 0, 3, e);
            var campito = Crear("campito", padre: e);
            // The last enemy, at x = 70, gets Enemigo_old with only jugador set; its puntoSalida
            // and campito are still made.
            if (x == 70)
            {
                e.AddComponent<Enemigo_old>().jugador = carro2;
                continue;
            }
            var enemigo = e.AddComponent<Enemigo>();
            enemigo.enemigo = e;
            enemigo.jugador = carro2;
            enemigo.balaPrefabricada = bala;
            enemigo.puntoSalida = salidaEnemigo;
            enemigo.campito = campito;
            enemigo.Boom = boom;
        }

        foreach (var (nombre, z) in new[] { ("masvida", 10), ("masbalas", 20) })
        {
            var ayuda = Crear(nombre, 0, 0, z, sonido: true);
            ayuda.AddComponent<Rigidbody>();
            ayuda.AddComponent<sonido>().ayuda = ayuda;
        }
        foreach (var (x, z) in new[] { (0, 30), (-20, 30), (20, 30), (-20, 40), (20, 40) })
        {
            var cubo = Crear("Cubo", x, 0, z);
            cubo.tag = "Cubos";
            cubo.AddComponent<Rigidbody>();
        }
        Crear("Cube", 0, 0, -100);
        var portal = Crear("portal", 0, 0, 100);
        var juego = Crear("Juego");
        var partida = juego.AddComponent<jugando>();
        partida.Jugador = carro2;
        partida.portal = portal;
        juego.AddComponent<Destrozar>();
        var camara = Crear("Main Camera", 0, 5, -10);
        camara.AddComponent<Movercamara>().cubo = camara;

        // A second car stands at x = 30 with its own components; its firing point is 3 along its x
        // axis, not z.
        var carroUno = Crear("CARRO", 30, 0, 0);
        carroUno.AddComponent<Mover2>().cubo = carroUno;
        carroUno.AddComponent<Rotar2>().cubo = carroUno;
        carroUno.AddComponent<llantas2>().llanta = Crear("llanta2", padre: carroUno);
        carroUno.AddComponent<sonido_carro2>().acelerarsonido = Crear("acelerarsonido2", padre: carroUno, sonido: true);
        var disparar = carroUno.AddComponent<Disparar2>();
        disparar.balaPrefabricada = balaCarro;
        disparar.puntoSalida = Crear("puntoSalida", 3, 0, 0, carroUno, true);
    }
}
