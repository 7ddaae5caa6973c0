/*
 * Blinks this sprite while Piscar is true by toggling its sorting layer between ItemsPokedex and
 * Default every tempoLed seconds, and returns it to Default once blinking stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class Led : MonoBehaviour {
	
	private bool piscar;
	private Renderer renderer;
	
	private float horaAceso;
	
	private float horaApagado;
	
	private float tempoLed = 0.4f;
	
	void Awake(){
		renderer = GetComponent<Renderer>();
	}
	
	void FixedUpdate () {
		
		if(piscar){
			// inicio do processo de piscar
			if(horaAceso == 0 && horaApagado == 0){ 
				renderer.sortingLayerName = "ItemsPokedex";
				horaAceso = Time.time;
				
			// led ligado
			} else if(Time.time - horaAceso >= tempoLed && horaApagado == 0){
				renderer.sortingLayerName = "Default";
				horaAceso = 0;
				horaApagado = Time.time;
				
			// led desligado
			} else if(horaApagado > 0 && Time.time - horaApagado >= tempoLed){
				renderer.sortingLayerName = "ItemsPokedex";
				horaApagado = 0;
				horaAceso = Time.time;
				
			}

		// verifica a camada atual
		} else if(renderer.sortingLayerName != "Default"){
			// The timestamps are not reset here, so turning blinking back on resumes the
			// interrupted phase.
			renderer.sortingLayerName = "Default";
		}
	}
	
	// pisca o led
	public bool Piscar {
		set {piscar = value;}
		get {return piscar;}
	}
}
