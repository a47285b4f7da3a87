using UnityEngine;

/// <summary>
/// Spawns meu_prefab every tempo_cria seconds at a random spot 20 units up.
/// </summary>
[System.Serializable]
public class Gerador : MonoBehaviour {

	public float tempo_atual;
	public int tempo_cria = 3;
	public GameObject meu_prefab;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		
		// Adiciona o tempo passado no frame atual
		tempo_atual = tempo_atual + Time.deltaTime;
		
		//  Se chegou no tempo :D
		if (tempo_atual >= tempo_cria){
		
			// Resetting to 0 drops any overshoot, so spawns drift slightly later than every
			// tempo_cria seconds.
			tempo_atual = 0 ;
		// Cria em posicao aleatoria :)
			Vector3 pos = default(Vector3);
			// Integer Range: x and z are whole numbers from -40 to 39, the upper bound excluded.
			pos.x = Random.Range(-40, 40);
			pos.y = 20 ;
			pos.z = Random.Range(-40, 40);
			
			// Cria o prefab:D
			Instantiate(meu_prefab, pos , Quaternion.identity);

		}
			
	}
}
