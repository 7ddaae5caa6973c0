/*
 * Rocks the egg back and forth after random waits of 1 to 12 seconds, only while its sprite is on
 * the Egg sorting layer.
 */
using UnityEngine;

public class SmallEgg : MonoBehaviour {

	float horaInicio;
	float velocidade = 1.5f;
	float angle;
	float qtdeMovs;
	float tempoMover;
	bool movendoEsquerda = true;

	void Start () {
		horaInicio = Time.time;		
		tempoMover = Random.Range (1, 13);
	}

	void Update(){
		string sortinglayerName = GetComponent<Renderer>().sortingLayerName;
		if (sortinglayerName == "Egg") {
			if (Time.time - horaInicio > tempoMover && qtdeMovs <= 3) {
				if (movendoEsquerda) {
					angle += velocidade;
					// The angle moves in exact steps of 1.5, so it hits 0 each time it passes
					// level; four passes end one rocking bout and start a new random wait.
					if (angle == 0) {
						qtdeMovs++;
					}
					if (angle > 10f) {
						movendoEsquerda = false;
					}
				} else {
					angle -= velocidade;
					if (angle == 0) {
						qtdeMovs++;
					}
					if (angle < -10f) {
						movendoEsquerda = true;
					}
				}
				transform.rotation = Quaternion.Euler (0, 0, angle);
				if (qtdeMovs > 3) {
					tempoMover = Random.Range (1, 13);
					horaInicio = Time.time;
					qtdeMovs = 0;
				}
			}
		}
	}
}
