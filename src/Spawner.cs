/*
 * Spawns copies of the scene object "Folha" under "Folhas" during BigEgg's golden phase, at this
 * object's height and a random X inside its collider width centred on the camera.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

	float tempoFolha = 0.1f;
	float horaFolha;

	CameraScript cameraClass;
	GameObject folha;
	GameObject folhaPai;
	Folha newFolhaClass;
	GameObject bigEgg;
	BigEgg bigEggClass;

	void Awake(){
		folha = GameObject.Find ("Folha");
		folhaPai = GameObject.Find ("Folhas");
		cameraClass = Camera.main.GetComponent<CameraScript> ();
		bigEgg = GameObject.FindGameObjectWithTag ("BigEgg");
		bigEggClass = bigEgg.GetComponent <BigEgg> ();
		horaFolha = Time.time;
	}

	void FixedUpdate () {

		// No spawning outside the golden phase or once QtdeClicks equals NumeroFase.
		if (!bigEggClass.FaseGolden || (bigEggClass.QtdeClicks == bigEggClass.NumeroFase)) {
			return;
		}

		// Stages 1 to 5 shorten the interval from 0.5 s to 0.05 s; other values keep the previous
		// interval.
		if (bigEggClass.EtapaFolhas == 1) {
			tempoFolha = 0.5f;
		} else if (bigEggClass.EtapaFolhas == 2) {
			tempoFolha = 0.35f;
		} else if (bigEggClass.EtapaFolhas == 3) {
			tempoFolha = 0.25f;
		} else if (bigEggClass.EtapaFolhas == 4) {
			tempoFolha = 0.15f;
		} else if (bigEggClass.EtapaFolhas == 5) {
			tempoFolha = 0.05f;
		}

		if (Time.time - horaFolha > tempoFolha) {
			var newFolha = Instantiate (folha);
			newFolha.transform.parent = folhaPai.transform;
			// With a centre of 0 and a collider width of 4, X falls between -2 and 2.
			float PosX = Random.Range (cameraClass.PosXCenterTela - (GetComponent<BoxCollider2D>().size.x / 2), (cameraClass.PosXCenterTela + (GetComponent<BoxCollider2D>().size.x / 2)));	
			newFolha.transform.position = new Vector3 (PosX, transform.position.y);
			newFolhaClass = newFolha.GetComponent <Folha> ();
			newFolhaClass.DefinePosicao ();
			horaFolha = Time.time;
		}
	}
}
