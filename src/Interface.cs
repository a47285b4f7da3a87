using UnityEngine;

/// <summary>
/// HUD: three life icons bottom-left plus buttons.
/// </summary>
[System.Serializable]
public class Interface : MonoBehaviour {

	// Referencia a imagem 
	public Texture2D img_vida ;
	public Texture2D img_morte ;
	
	//Guarda no de vidas
	public int vidas = 3;
	
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Le as vidas do player
		MoveFisica script = GameObject.Find("Player").GetComponent(typeof(MoveFisica)) as MoveFisica;
		vidas = script.vidas;
	}
	
	// Sempre chamado para desenhar a camera :D
	public virtual void  OnGUI (){
		
		
		// Pega o largura e altura atual da tela :D
		int largura = Screen.width;
		// Bar is 60 pixels high at the screen bottom; icons sit 10 px inside it.
		int altura = 60;
		int pos_x = 0;
		int pos_y = Screen.height - altura;
		
		// Adiciono uma borda
		pos_x = pos_x + 10 ;
		pos_y = pos_y + 10 ;
		
		// Dimensoes do icone :)
		largura = 40;
		altura = 40;
		

		// Each icon shows alive when vidas reaches its slot, e.g. vidas 2 gives two alive and one
		// dead.
		if (vidas >= 1)
			GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_vida);
		else
			GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_morte);
		
		// desloca x para proximo icone
		pos_x = pos_x + 40;
		
		// Icons are 40 px wide and step 40 px, so they touch with no gap.
		if (vidas >= 2)
			GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_vida);
		else
			GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_morte);
		
		// desloca x para proximo icone
		pos_x = pos_x + 40;
		
		if (vidas >= 3)
			GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_vida);
		else
			GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_morte);
			
		
		// Os tres botoes ficam lado a lado, um depois do outro.
		pos_x = pos_x + 60;
		largura = 100;
		altura = 40;
		 
		 if (GUI.Button(new Rect(pos_x, pos_y, largura, altura) , "Menu" )){
          	Application.LoadLevel("Menu") ; 
		 }
		
		pos_x = pos_x + 110;
		if (GUI.Button(new Rect(pos_x, pos_y, largura, altura) , "Reset")){
		  	// Reloading the current level restores lives and score, since they live on scene
		  	// objects.
		  	Application.LoadLevel(Application.loadedLevel) ; 
		  }
		
		pos_x = pos_x + 110;
		if (GUI.Button(new Rect(pos_x, pos_y, largura, altura) , "Exit" )){
		  	Application.Quit() ; 
		 }
	}
}
