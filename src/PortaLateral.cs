using UnityEngine;

/// <summary>
/// Porta lateral: depois de abrir, desliza no proprio eixo x ate abrir a sua largura e para.
/// </summary>
[System.Serializable]
public class PortaLateral : MonoBehaviour {

	public bool abrir ;
	// Unidades por segundo; a bala abre sem mudar
	public float velocidade = 2;
	
	// Quanto ja abriu
	float aberto ;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		
		// Largura da porta
		float largura = 3;
		
		if (abrir && aberto < largura){
			float passo = Mathf.Clamp(velocidade * Time.deltaTime, 0, largura - aberto);
			aberto = aberto + passo;
			transform.Translate(new Vector3(passo, 0, 0));
		}
	}
}
