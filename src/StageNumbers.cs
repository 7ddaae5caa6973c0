/*
 * Shows one digit sprite for the number set through NumeroEscolhido, swapping the sprite only in
 * the frame after the value changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageNumbers : MonoBehaviour {
	[SerializeField]
	Sprite numero0;

	[SerializeField]
	Sprite numero1;

	[SerializeField]
	Sprite numero2;

	[SerializeField]
	Sprite numero3;

	[SerializeField]
	Sprite numero4;

	[SerializeField]
	Sprite numero5;

	[SerializeField]
	Sprite numero6;

	[SerializeField]
	Sprite numero7;

	[SerializeField]
	Sprite numero8;

	[SerializeField]
	Sprite numero9;

	int numeroEscolhido;
	/// <summary>
	/// Starts at -1 so that the default value of 0 still triggers a first swap to the zero sprite.
	/// </summary>
	int numeroOld = -1;
	SpriteRenderer spRenderer;

	void Awake(){
		spRenderer = GetComponent <SpriteRenderer> ();
	}

	void Update(){
		if (numeroEscolhido != numeroOld) {
			if (numeroEscolhido == 0) {
				spRenderer.sprite = numero0;
			} else if (numeroEscolhido == 1) {
				spRenderer.sprite = numero1;
			} else if (numeroEscolhido == 2) {
				spRenderer.sprite = numero2;
			} else if (numeroEscolhido == 3) {
				spRenderer.sprite = numero3;
			} else if (numeroEscolhido == 4) {
				spRenderer.sprite = numero4;
			} else if (numeroEscolhido == 5) {
				spRenderer.sprite = numero5;
			} else if (numeroEscolhido == 6) {
				spRenderer.sprite = numero6;
			} else if (numeroEscolhido == 7) {
				spRenderer.sprite = numero7;
			} else if (numeroEscolhido == 8) {
				spRenderer.sprite = numero8;
			} else if (numeroEscolhido == 9) {
				spRenderer.sprite = numero9;
			} else if (numeroEscolhido == -1) {
				spRenderer.sprite = null;
			}
			numeroOld = numeroEscolhido;
		}
	}

	/// <summary>
	/// The setter does no range check, and Update applies the value on the next frame.
	/// </summary>
	public int NumeroEscolhido {
		get {
			return this.numeroEscolhido;
		}
		set {
			this.numeroEscolhido = value;
		}
	}
}
