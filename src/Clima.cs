using UnityEngine;


[System.Serializable]
public class Clima : MonoBehaviour {

	/// <summary>
	/// Colours and skyboxes come from the Inspector; a null sky material is passed straight to
	/// RenderSettings.
	/// </summary>
	public Color cor_noite;
	public Material ceu_noite ;
	public Color cor_dia;
	public Material ceu_dia  ;
	
	public virtual void  Start (){
	}
	
	
	public virtual void  Update (){
		
		// N sets night and M sets day; neither resets automatically.
		if (Input.GetKeyDown("n"))
			Seta_noite();
		
		if (Input.GetKeyDown("m"))
			Seta_dia();
		
	}
	
	//Muda clima noite
	public virtual void  Seta_noite (){
		// Liga fog
		RenderSettings.fog = true;
		// Cor fog
		RenderSettings.fogColor = Color.black ;
		// Distancia inicial nevoa
		RenderSettings.fogStartDistance = 10 ;
		// Distancia total nevoa 
		RenderSettings.fogEndDistance = 50 ;
		// Luz ambiente 
		RenderSettings.ambientLight  = cor_noite;
		// Ceu
		RenderSettings.skybox = ceu_noite;
		
	}
	
	//Muda clima dia
	public virtual void  Seta_dia (){
		// Liga fog
		RenderSettings.fog = true;
		// Cor fog
		RenderSettings.fogColor = cor_dia ;
		// Distancia inicial nevoa
		RenderSettings.fogStartDistance = 50 ;
		// Distancia total nevoa 
		RenderSettings.fogEndDistance = 1000 ;
		// Luz ambiente 
		RenderSettings.ambientLight = cor_dia ;
		// Ceu
		RenderSettings.skybox = ceu_dia ;
	}
}
