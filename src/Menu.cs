using UnityEngine;

/// <summary>
/// Start menu: page 1 has logo, play, credits and name field; page 2 shows credits and a back
/// button.
/// </summary>
[System.Serializable]
public class Menu : MonoBehaviour {
	
	// Para controlar qual é o menu atual
	public int menu_atual = 1;
	
	// Para guardar as imagens
	public Texture2D img_fundo;
	public Texture2D img_logo;
	public Texture2D img_creditos ;
	
	// Armazena nome digitado :)
	public string nome ;
	
	public virtual void  Start (){}
	
	
	public virtual void  Update (){
		
	}
	
	// Responsavel por desenhar e verificar botoes  'como se fosse o void main'
	public virtual void  OnGUI (){
		
		// Pega o tamanho da tela aonde o jogo esta rodando pelo navegador
		int largura = Screen.width;
		int altura = Screen.height;
		int pos_x = 0;
		int pos_y = 0;
		
		// The background is drawn first each OnGUI call so later widgets appear above it.
		GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura), img_fundo);
		
		
		// Se está no menu 1
		if (menu_atual == 1){
		
			// tamanho da imagem
			largura = 200;
			altura = 200;
			
			// Posicao da imagem
			pos_x = Screen.width/2  - largura/2;  // no centro horizontal da tela
			pos_y = 10;   // no topo da tela
			
			// Desenha imagem
			GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_logo);
			
			// semelhante a imagem for criar o botao
			pos_y = pos_y + 210 ;
			altura = 40 ;
			
			// Desenha ze botao
			// Se pressionado teu botao jogar
			if (GUI.Button(new Rect(pos_x, pos_y, largura, altura), "Jogar")){
				
				// Recupera numa variavel o objeto chamado globais :D
				GameObject globais = GameObject.Find("Globais") ;
				
				// Recupera o script que acabei de guardar 
				// OBS: Pro valor valer pra proxima pagina ele tem que estar fora do start e update (senao o valor volta pro inicial)
				Globais script;
				// Needs a "Globais" object with Globais in this scene, else this throws before
				// loading.
				script = globais.GetComponent(typeof(Globais)) as Globais;
				
				// Grava valor na script :D
				script.nome = nome ;
				
				
   				// Scene index 1 must be the game scene in the build settings.
   				Application.LoadLevel(1);
   				
			}
			
			////////////// BOTAO DOS CREDITOS
			// Desce na tela pra poder criar outro botao
			pos_y  = pos_y + 50;
			
			// Desenha botao
			// Se pressionado teu botao creditos
			if (GUI.Button(new Rect(pos_x, pos_y, largura, altura), "Creditos"))
				menu_atual = 2 ;
			
			// Desce na tela pra poder criar outro botao
			pos_y  = pos_y + 50;
			
			
			// Entry is capped at 20 characters; nome starts null until the field returns text.
			nome = GUI.TextField(new Rect(pos_x , pos_y , largura , altura) , nome , 20);
			
	}
		
		
		// Se está no menu 2
		if (menu_atual == 2){
				// tamanho da imagem
				largura = 300;
				altura = 300;
				
				// Posicao da imagem
				pos_x =  Screen.width/2  - largura/2;  // no centro horizontal da tela
				// The back button goes 310 below, 300 px image plus 10 px gap, so it may fall off
				// a short screen.
				pos_y =  Screen.height/2 - altura/2 ;   // no centro vertical da tela
				
				// Desenha imagem
				GUI.DrawTexture(new Rect(pos_x, pos_y, largura, altura) , img_creditos);
				
				// semelhante a imagem for criar o botao
				pos_y = pos_y + 310 ;
				altura = 40 ;
				
				// Desenha ze botao voltar
				// Se pressionado teu botao voltar
				if (GUI.Button(new Rect(pos_x, pos_y, largura, altura), "Voltar"))
						menu_atual = 1 ;
		}
		
	}
}
