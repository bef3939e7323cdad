// Level "carro" built and played as examples/carro does it: one test per job of shared/JOBS.md, then the rules.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Pruebas
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from a freshly loaded level.
    /// Engine and Time are static, so the assembly attribute runs the tests one at a time.
    /// </summary>
    public Pruebas()
    {
        Nivel.Cargar();
    }

    static string Posicion(string nombre)
    {
        return GameObject.Find(nombre).transform.position.ToString();
    }

    [Fact]
    public void ConducirCarro2()
    {
        Nivel.Paso("up");
        Assert.Equal("(0.00, 0.00, 0.60)", Posicion("CARRO2"));
        Assert.Equal(Quaternion.Euler(0, -8, 0).ToString(), GameObject.Find("llanta").transform.rotation.ToString());
        // This step holds left for 45 frames, then the next runs one frame with only up. The turn
        // shows as movement along -x instead of +z.
        Nivel.Paso("45 left");
        Nivel.Paso("up");
        Assert.Equal("(-0.60, 0.00, 0.60)", Posicion("CARRO2"));
        Assert.Contains("acelerarsonido,", Nivel.Paso("w"));
        // The second step still holds w, so w is in previousKeys and Input.GetKeyDown("w") is
        // false in its frame; no sound is expected then.
        Assert.DoesNotContain("sonidos", Nivel.Paso("w"));
    }

    [Fact]
    public void ConducirCarro()
    {
        Nivel.Paso("45 left");
        Nivel.Paso("up");
        Assert.Equal("(30.30, 0.00, 0.00)", Posicion("CARRO"));
        Assert.Equal(Quaternion.Euler(0, -18, 0).ToString(), GameObject.Find("llanta2").transform.rotation.ToString());
        Assert.Contains("acelerarsonido2", Nivel.Paso("s"));
        Assert.DoesNotContain("acelerarsonido2", Nivel.Paso("s"));
    }

    [Fact]
    public void MoverCamara()
    {
        Nivel.Paso("w");
        Assert.Equal("(0.30, 5.00, -10.00)", Posicion("Main Camera"));
    }

    [Fact]
    public void DispararCarro2()
    {
        var salida = Nivel.Paso("space");
        Assert.Contains("Balas: 19", salida);
        Assert.Contains("sonidos: puntoSalida", salida);
        Assert.Equal("(0.00, 0.00, 9.00)", Posicion("BalaCarro(Clone)"));
        // 255 more frames bring level time to 256 × 0.02 = 5.12 s, by which point the clone is
        // expected to be gone.
        Nivel.Paso("255");
        Assert.Null(GameObject.Find("BalaCarro(Clone)"));
    }

    [Fact]
    public void DispararSegundaArma()
    {
        var salida = Nivel.Paso("left ctrl");
        Assert.Contains("Balas: 20", salida);
        Assert.Contains("sonidos: puntoSalida", salida);
        Assert.Equal("(0.00, 0.00, 5.00)", Posicion("BalaCarro(Clone)"));
        Assert.Equal(29, GameObject.Find("CARRO2").GetComponent<a>().balas);
    }

    [Fact]
    public void DispararCarro()
    {
        Assert.DoesNotContain("sonidos", Nivel.Paso("end"));
        // The empty step releases end while previousKeys still holds it, so Input.GetKeyUp("end")
        // is true in that frame.
        Assert.Contains("sonidos: puntoSalida", Nivel.Paso(""));
        // CARRO stands at x = 30 and its puntoSalida at x = 33.
        Assert.Equal("(35.00, 0.00, 0.00)", Posicion("BalaCarro(Clone)"));
    }

    [Fact]
    public void Energia()
    {
        // Skip(1) spares the first enemy in scene order, the one at x = -70. Destroy only queues
        // removal, which happens at the end of the next frame, so the others still update once.
        foreach (var enemigo in GameObject.FindGameObjectsWithTag("Enemigos").Skip(1))
            Object.Destroy(enemigo);
        // 400 frames are 8 s of level time.
        Assert.Contains("Energia: 9 |", Nivel.Paso("400"));
        var salida = Nivel.Paso("35 up");
        Assert.Contains("Energia: 12 | Balas: 25", salida);
        Assert.Contains("Audioenergia", salida);
        Assert.Contains("Audiobalas", salida);
    }

    [Fact]
    public void Impactos()
    {
        Nivel.Paso("space");
        Assert.Null(GameObject.Find("masvida"));
        var explosion = Engine.scene.Single(g => g.name.StartsWith("explosion"));
        Assert.Equal(Posicion("BalaCarro(Clone)"), explosion.transform.position.ToString());
    }

    [Fact]
    public void Enemigos()
    {
        // 290 frames reach 5.8 s. Boom is expected only within the 20 frames after that, up to 6.2
        // s.
        Assert.DoesNotContain("Boom", Nivel.Paso("290"));
        Assert.Contains("sonidos: Boom", Nivel.Paso("20"));
        Assert.NotNull(GameObject.Find("Bala(Clone)"));
        var enemigos = GameObject.FindGameObjectsWithTag("Enemigos");
        // Index 0 is the enemy made at x = -70, z = 60, and index 14 is the Enemigo_old at x = 70.
        // Bullet clones do not shift these indexes, because they copy the Untagged tag of their
        // prefabs.
        Assert.True(enemigos[0].transform.position.z < 59);
        Assert.True(enemigos[14].transform.position.x < 69);
    }

    [Fact]
    public void Parachoques()
    {
        var salida = Nivel.Paso("50 up");
        Assert.Contains("Puntaje: 800", salida);
        Assert.Contains("sonidos: Audioenergia, masvida, Audiobalas, masbalas, crash, scoreSonido", salida);
        Assert.Null(GameObject.Find("masvida"));
        Assert.Null(GameObject.Find("masbalas"));
    }

    [Fact]
    public void InicioDelNivel()
    {
        Assert.NotNull(GameObject.Find("Cube"));
        Nivel.Paso("");
        Assert.Null(GameObject.Find("Cube"));
    }

    [Fact]
    public void Juego()
    {
        // 50 frames of 0.02 s make one second of level time.
        Assert.Equal("Energia: 10 | Balas: 20 | Puntaje: 0 | Enemigos: 15 | Tiempo: 1\n", Nivel.Paso("50"));
        Nivel.Paso("p");
        Assert.Contains("Tiempo: 1 | JUEGO PAUSADO", Nivel.Paso("100"));
        Assert.Equal(0.2f, AudioListener.volume);
        Nivel.Paso("click Pausa/Jugar");
        Assert.EndsWith("Tiempo: 2\n", Nivel.Paso("50"));
        // The quit flag stays set after this step; the next test's Cargar clears it.
        Assert.EndsWith("Application.Quit\n", Nivel.Paso("click Salir del Juego"));
    }

    [Fact]
    public void SinDisparoSinBalasNiEnPausa()
    {
        var carro = GameObject.Find("CARRO2").GetComponent<Carro>();
        carro.balas = 0;
        Assert.DoesNotContain("sonidos", Nivel.Paso("space"));
        carro.balas = 20;
        Nivel.Paso("p");
        Nivel.Paso("");
        // The empty step before releases p, so this step holds all three keys together from their
        // first frame.
        Assert.DoesNotContain("sonidos", Nivel.Paso("space, left ctrl, up"));
        Assert.Null(GameObject.Find("BalaCarro(Clone)"));
        Assert.Equal("(0.00, 0.00, 0.00)", Posicion("CARRO2"));
    }

    [Fact]
    public void BalaEnElTerreno()
    {
        var terreno = new GameObject("Terrain");
        terreno.AddComponent<Rigidbody>();
        // At x = 40 the body is in line with CARRO at x = 30 and its puntoSalida at x = 33, close
        // enough for Physics to report contacts.
        terreno.transform.position = new Vector3(40, 0, 0);
        Nivel.Paso("end");
        // The first of these five frames releases end.
        Nivel.Paso("5");
        Assert.NotNull(GameObject.Find("Terrain"));
        Assert.DoesNotContain(Engine.scene, g => g.name.StartsWith("explosion"));
    }

    [Fact]
    public void BalasQueRespetan()
    {
        GameObject.Find("CARRO2").GetComponent<Carro>().energia = 100;
        GameObject.Find("CARRO").transform.position = new Vector3(-30, 0, 0);
        // Find returns the first Enemigo1 in the scene, the one made at x = -70.
        GameObject.Find("Enemigo1").transform.position = new Vector3(0, 0, 40);
        Nivel.Paso("end");
        Nivel.Paso("20");
        Assert.Contains(Engine.scene, g => g.name.StartsWith("explosion"));
        Assert.DoesNotContain("Energia: 100 |", Nivel.Paso("330"));
        Assert.Contains("Enemigos: 15", Nivel.Paso(""));
        Assert.NotNull(GameObject.Find("CARRO2"));
    }

    [Fact]
    public void CarroDestruido()
    {
        // 330 frames take level time to 6.6 s.
        Nivel.Paso("330");
        var salida = Nivel.Paso("100");
        Assert.Contains("Has sido destruido, juego terminado! | Puntaje total: 4000 | Tiempo de partida: 6 segundos", salida);
        Assert.Contains("Tiempo: 6 |", salida);
        Nivel.Cargar();
        // Cargar restarts the level mid-test. A car dropped to y = -101 is expected to count as
        // destroyed within two frames.
        GameObject.Find("CARRO2").transform.position = new Vector3(0, -101, 0);
        Assert.Contains("Has sido destruido", Nivel.Paso("2"));
    }

    [Fact]
    public void SinEnemigos()
    {
        foreach (var enemigo in GameObject.FindGameObjectsWithTag("Enemigos"))
            Object.Destroy(enemigo);
        // This step removes the queued enemies at its end, so the count of 0 is expected on the
        // next step.
        Nivel.Paso("");
        var salida = Nivel.Paso("");
        Assert.Contains("Puntaje: 3000 | Enemigos: 0", salida);
        Assert.Contains("Que bien! Has terminado con todos! | Puntaje total: 3000", salida);
    }

    [Fact]
    public void Reiniciar()
    {
        Nivel.Paso("30 up");
        Nivel.Paso("space");
        Nivel.Paso("p");
        Nivel.Paso("click Reiniciar Juego");
        Assert.Equal("Energia: 10 | Balas: 20 | Puntaje: 0 | Enemigos: 15 | Tiempo: 0\n", Nivel.Paso(""));
        Assert.Equal("(0.00, 0.00, 0.00)", Posicion("CARRO2"));
        Assert.NotNull(GameObject.Find("masvida"));
        Assert.Null(GameObject.Find("BalaCarro(Clone)"));
        Assert.Equal(1, Time.timeScale);
    }
}
