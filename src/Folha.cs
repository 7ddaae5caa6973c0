/*
 * Gives each leaf a random sprite, fall speed and starting tilt when it wakes, then on every
 * physics step drifts it sideways and spins it. DefinePosicao should run once the leaf is placed,
 * because it fixes the drift direction from the camera's center. An object named exactly "Folha"
 * gets zero gravity and is never moved or rotated.
 */
using UnityEngine;

public class Folha : MonoBehaviour {
    [SerializeField]
    private Sprite folha1;
    [SerializeField]
    private Sprite folha2;
    [SerializeField]
    private Sprite folha3;

    private SpriteRenderer spRenderer;
    /// <summary>
    /// Horizontal offsets per physics step; each step picks one at random, so the drift speed
    /// jitters.
    /// </summary>
    private float velocidade1 = 0.03f;
    private float velocidade2 = 0.06f;
    private float posXInicial;
    private bool rightDirection = true;

    float angle;

    private CameraScript cameraClass;

    private void Awake()
    {
        spRenderer = GetComponent<SpriteRenderer>();
        float sorteio = Random.value;
        // Roughly equal thirds, e.g. a draw of 0.5 gives folha2.
        if (sorteio <= 0.33f )
        {
            spRenderer.sprite = folha1;
        }
        else if (sorteio <= 0.66f)
        {
            spRenderer.sprite = folha2;
        }
        else
        {
            spRenderer.sprite = folha3;
        }

        if (Random.value <= 0.5)
        {
            this.GetComponent<Rigidbody2D>().gravityScale = 0.1f;
        }
        else
        {
            this.GetComponent<Rigidbody2D>().gravityScale = 0.2f;
        }

        // Overrides the random gravity chosen above.
        if (this.name == "Folha")
        {
            GetComponent<Rigidbody2D>().gravityScale = 0;
        }

        cameraClass = Camera.main.GetComponent<CameraScript>();

        sorteio = Random.value;
        // A draw above 0.75 leaves angle at its default 0.
        if (sorteio <= 0.25f)
        {
            angle = 90;
        }
        else if (sorteio <= 0.5f)
        {
            angle = 180;
        }
        else if (sorteio <= 0.75f)
        {
            angle = 270;
        }
    }

    public void DefinePosicao()
    {
        Vector3 posInicial = this.transform.position;
        // Only a start strictly right of center flips the default rightward drift.
        if (posInicial.x > cameraClass.PosXCenterTela)
        {
            rightDirection = false;
        }
        posXInicial = this.transform.position.x;
    }

    void FixedUpdate()
    {
        if (this.name == "Folha")
        {
            return;
        }

        float velocidadeFolha = velocidade1;
        if (Random.value > 0.5)
        {
            velocidadeFolha = velocidade2;
        }
        if (!rightDirection)
        {
            velocidadeFolha = -1 * velocidadeFolha;
        }
        // The two-argument Vector3 sets z to 0.
        this.transform.position = new Vector3(this.transform.position.x + velocidadeFolha, this.transform.position.y);

        // Turns 0.8 degrees per step, clockwise while drifting right.
        if (rightDirection)
        {
            angle -= 0.8f;
        }
        else
        {
            angle += 0.8f;
        }
        this.transform.rotation = Quaternion.Euler(0, 0, angle);
    }
}
