/*
 * Scrolls the camera sideways by a fixed step on every Update and shifts the tagged and named
 * scene objects by the same step, so they keep their place on screen while the view slides. The
 * sign of the step follows Sentido. StopCamera and StartCamera switch the step between zero and
 * its default, and PosXCenterTela exposes the camera's x for placing other objects.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
    /// <summary>
    /// Horizontal step in world units applied on each Update call. Its sign is matched to sentido
    /// before each move, and zero means no scrolling.
    /// </summary>
    private float velocidadeTela = 0.001f;
    /// <summary>
    /// StartCamera restores this value. It is positive, so leftward movement comes only from the
    /// sign flip in Update.
    /// </summary>
    private float velocidadeDefault = 0.001f;
    /// <summary>
    /// Requested direction. The flip in Update reacts only to exactly 1 or -1.
    /// </summary>
    private float sentido = 1;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Flips the step only when its sign disagrees with sentido. Example: with sentido -1 and a
        // step of 0.001, the step becomes -0.001, and after 1000 frames the camera has moved one
        // unit left. A zero step stays zero.
        if ((sentido == 1 && velocidadeTela < 0) || (sentido == -1 && velocidadeTela > 0))
        {
            velocidadeTela = -1 * velocidadeTela;
        }

        transform.position = new Vector3(transform.position.x + velocidadeTela, transform.position.y, transform.position.z);
        // Each group below gets the same x offset as the camera, which keeps it at a constant
        // screen position. The lookups run every frame, so objects spawned later are carried too.
        GameObject[] objEgg = GameObject.FindGameObjectsWithTag("Egg");
        for (int i = 0; i < objEgg.Length; i++)
        {
            objEgg[i].transform.position = new Vector3(objEgg[i].transform.position.x + velocidadeTela, objEgg[i].transform.position.y, objEgg[i].transform.position.z);
        }

        GameObject pokemon = GameObject.FindGameObjectWithTag("Pokemon");
        pokemon.transform.position = new Vector3(pokemon.transform.position.x + velocidadeTela, pokemon.transform.position.y, pokemon.transform.position.z);

        GameObject effect = GameObject.FindGameObjectWithTag("Effect");
        effect.transform.position = new Vector3(effect.transform.position.x + velocidadeTela, effect.transform.position.y, effect.transform.position.z);

        GameObject[] objPokemonSmall = GameObject.FindGameObjectsWithTag("PokemonSmall");
        for (int i = 0; i < objPokemonSmall.Length; i++)
        {
            objPokemonSmall[i].transform.position = new Vector3(objPokemonSmall[i].transform.position.x + velocidadeTela, objPokemonSmall[i].transform.position.y, objPokemonSmall[i].transform.position.z);
        }

        GameObject[] objStars = GameObject.FindGameObjectsWithTag("Star");
        for (int i = 0; i < objStars.Length; i++)
        {
            objStars[i].transform.position = new Vector3(objStars[i].transform.position.x + velocidadeTela, objStars[i].transform.position.y, objStars[i].transform.position.z);
        }
        objStars = GameObject.FindGameObjectsWithTag("StarRed");
        for (int i = 0; i < objStars.Length; i++)
        {
            objStars[i].transform.position = new Vector3(objStars[i].transform.position.x + velocidadeTela, objStars[i].transform.position.y, objStars[i].transform.position.z);
        }

        GameObject[] objLabels = GameObject.FindGameObjectsWithTag("Labels");
        for (int i = 0; i < objLabels.Length; i++)
        {
            objLabels[i].transform.position = new Vector3(objLabels[i].transform.position.x + velocidadeTela, objLabels[i].transform.position.y, objLabels[i].transform.position.z);
        }

        // These single objects are found by name instead of by tag.
        GameObject bigEgg = GameObject.Find("BigEgg");
        bigEgg.transform.position = new Vector3(bigEgg.transform.position.x + velocidadeTela, bigEgg.transform.position.y, bigEgg.transform.position.z);

        GameObject buttomPlay = GameObject.Find("ButtonPlay");
        buttomPlay.transform.position = new Vector3(buttomPlay.transform.position.x + velocidadeTela, buttomPlay.transform.position.y, buttomPlay.transform.position.z);

        GameObject buttomPokedex = GameObject.Find("ButtonPokedex");
        buttomPokedex.transform.position = new Vector3(buttomPokedex.transform.position.x + velocidadeTela, buttomPokedex.transform.position.y, buttomPokedex.transform.position.z);

        GameObject buttomTrophies = GameObject.Find("ButtonTrophies");
        buttomTrophies.transform.position = new Vector3(buttomTrophies.transform.position.x + velocidadeTela, buttomTrophies.transform.position.y, buttomTrophies.transform.position.z);

        GameObject panelBlack = GameObject.Find("PanelBlack");
        panelBlack.transform.position = new Vector3(panelBlack.transform.position.x + velocidadeTela, panelBlack.transform.position.y, panelBlack.transform.position.z);

        GameObject nomes = GameObject.Find("Nomes");
        nomes.transform.position = new Vector3(nomes.transform.position.x + velocidadeTela, nomes.transform.position.y, nomes.transform.position.z);
    }

    public void StopCamera()
    {
        // A zero step is never flipped, so the camera and the carried objects stay still until
        // StartCamera runs.
        velocidadeTela = 0;
    }

    public void StartCamera()
    {
        // Restores the positive default and puts the camera back at x 0. The next Update flips the
        // step if sentido is -1.
        velocidadeTela = velocidadeDefault;
        transform.position = new Vector3(0, transform.position.y, transform.position.z);
    }

    public float VelocidadeTela
    {
        get { return velocidadeTela; }
    }

    public float PosXCenterTela
    {
        get { return transform.position.x; }
        // The setter moves only the camera, not the objects Update carries along.
        set { transform.position = new Vector3(value, transform.position.y, transform.position.z); }
    }

    public float Sentido
    {
        get { return sentido; }
        set { sentido = value; }
    }
}
