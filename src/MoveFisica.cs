using UnityEngine;

/// <summary>
/// Player: physics movement, shooting, carrying, doors, coins, bombs, portals and lights.
/// </summary>
[System.Serializable]
public class MoveFisica : MonoBehaviour {

// Sistema de criar objetos
	public GameObject bala_prefab ;

// Sistema de pontos
	public int pontos = 0;
	
// Sistema de vidas
	public int vidas = 3;
	
	public Vector3 forca;
	/// <summary>
	/// Large because it scales a force by deltaTime: at 60 fps about 10 units of force per frame.
	/// </summary>
	public float velocidade = 600;
	public float velocidade_rotacao = 90;
	
	// Para saber quanto total a peca ta andando em Unity ela vai de -1 a 1, o velocidade é a multiplicacao disso   (tipo X a * velocidade )
	public float velocidade_atual ;
	
// Antigo uso do vetor na linguagem:
	public float[] valores;
	
	// novo uso do vetor unity :)
	// Aloca um vetor com tamanho 100 :)
	public Vector3[] posicoes = new Vector3[100];
	
	// Variavel publica para depois setar pelo proprio ambiente do unity
	public Material mat_novo ;
	public Material mat_batida ;
	public GameObject luz_sala ;
	public GameObject lanterna ;
	public GameObject pos_saida ;
	public GameObject obj_carrega ;
	/// <summary>
	/// While true, obj_carrega is pinned to the muzzle every frame.
	/// </summary>
	public bool carregando ;
	
	// Armazena uma referencia na porta
	public GameObject porta  ;
	
	/// <summary>
	/// milesimos counts seconds of the current tick; on reaching 1 it resets to 0, discarding
	/// overshoot.
	/// </summary>
	public float milesimos ;
	public int segundos ;
	public int minutos ;
	
	public virtual void  Start (){
	
	// Recupera o objeto pra lanterna poder funcionar
		lanterna = GameObject.Find("Lanterna");
		luz_sala = GameObject.Find("LuzSala");
		// Shooting, carrying and spawning all use PosSaida; without it those paths throw.
		pos_saida = GameObject.Find("PosSaida");
	
	// Recupera referencia da porta lateral
		porta = GameObject.Find("Porta");
	
	// Debug para testar se pegou luz sala
		if (luz_sala){
      		Debug.Log("Achei a luz");
		} 
		
		if (luz_sala == null){
		    Debug.LogError("NAO Achei a luz");
		} 		
	}
	

	public virtual void  Update (){
		
		
		// Carregar fase 1
		if (Input.GetKeyDown("1"))
			  Application.LoadLevel("mapa1");
		// Carregar fase 2 :D
		if (Input.GetKeyDown("2"))
			  Application.LoadLevel(1) ;
	
		//Atira eixo de x direito do player
		if (Input.GetMouseButtonDown(0))
			Instantiate(bala_prefab, pos_saida.transform.position, transform.rotation);
		
		//Controlador de temrpo :D
		milesimos = milesimos + Time.deltaTime;

		if (milesimos >= 1)  {
		segundos ++;
		milesimos = 0 ;
	}
		
		
		
		// Abre porta lateral 
		if (Input.GetKeyDown("p")){
		
			PortaLateral script;
			// Needs the door found in Start to carry PortaLateral, else this throws.
			script = porta.GetComponent(typeof(PortaLateral)) as PortaLateral;
			script.velocidade = 1;
			script.abrir = true ;
		}
	
	
	// Comportamento quando estiver segurando a caixa embaixo do personagemm
		if (carregando){
			// Zeroing velocities each frame stops gravity and collisions from pulling the box
			// away.
			obj_carrega.transform.position = pos_saida.transform.position;
			obj_carrega.rigidbody.velocity = new Vector3(0,0,0);
			obj_carrega.rigidbody.angularVelocity = new Vector3(0,0,0);
			obj_carrega.transform.rotation = transform.rotation;

			
			
			// The same click also fires a bullet above, since that check runs earlier this frame.
			if (Input.GetMouseButtonDown(0)){
				carregando = false;
				// Throw goes 100 up and 1000 forward in the box's local axes, which match the
				// player's after the copy above.
				obj_carrega.rigidbody.AddRelativeForce(new Vector3(0,100,1000));
			}
		}


		// Liga e desliga a lanterna :)
		// Versao UNITY :) "inverte melhor"
		if (Input.GetKeyDown("l"))
			if (lanterna.light.enabled)
				lanterna.light.enabled = false ;
			else
				lanterna.light.enabled = true  ;
	
	
	// Cria objeto :O 
		if (Input.GetKeyDown("c")){
			// Cria um cubo
			GameObject cubo;
			// Spawned cubes are named "MinhaCaixa", so collision code keyed on "caixa" does not
			// pick them up.
			cubo = GameObject.CreatePrimitive(PrimitiveType.Cube);
			
			// Outra definicao de posicao :)
			cubo.transform.position = pos_saida.transform.position ;
			cubo.transform.rotation = transform.rotation ;
			
			// Muda nome
			cubo.name = "MinhaCaixa";
			
			// Muda material
			cubo.renderer.material = mat_novo;
			
			// Adiciona uma fisica na caixa
			cubo.AddComponent(typeof(Rigidbody));
			
			// Adiciona uma forca na arma
			cubo.rigidbody.AddRelativeForce(new Vector3(0, 300, 500));
		}

		
		// Guarda velocidade : Em modulo :D
		velocidade_atual = rigidbody.velocity.magnitude;
		
		// Super Importante: Inicializa a forca zerada :)
		forca = new Vector3(0, 0, 0);
		
		// Se presser direita, aumenta o x da forca aplicada
		if (Input.GetKey("d") || Input.GetKey(KeyCode.RightArrow) )
			forca.x = velocidade * Time.deltaTime ; // multiplicado pelo delta em andamentos por segundo
		
		// Se presser esquerda 
		if (Input.GetKey("a") || Input.GetKey(KeyCode.LeftArrow) )
			forca.x = - velocidade * Time.deltaTime ;
		
		// Se presser cima
		if (Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow) )
			forca.z = velocidade * Time.deltaTime ;
		
		// Se presser baixo
		if (Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow) )
			forca.z = - velocidade * Time.deltaTime ;
		
	
		// Rotacao caso tenha mexido no eixo X do mouse :)
		float mrot = transform.eulerAngles.y + Input.GetAxis("Mouse X") * velocidade_rotacao * Time.deltaTime ;
		Vector3 meu_euler = transform.eulerAngles;
		meu_euler.y = mrot;
		transform.eulerAngles = meu_euler;
		
		// Aplica a forca no obj
		rigidbody.AddRelativeForce(forca);
		
	}
	
	// Se criou um colisor pelo proprio objeto de colisao (por isso a sintaxe or a seguir)
	// A direita do :  eh o nome do tipo de classe que esta chegando na funcao
	// A esquerda do : eh o nome generico da variavel
	public virtual void  OnCollisionEnter ( Collision colisao  ){
		
		
		// Pega o nome do que colidi 
		string nome;
		nome = colisao.gameObject.name;
		
		// Se bateu na porta
		if (nome == "Porta"){
				// Toda porta sempre tem o script porta lateral :D
				PortaLateral porta_script;
				// Assumes every "Porta" has PortaLateral; a missing one throws here.
				porta_script = colisao.gameObject.GetComponent(typeof(PortaLateral)) as PortaLateral;
				porta_script.abrir = true;
		}
				
	
		//Caso bata no interruptor
		if (nome == "Interruptor")
			Desliga_luz();
			
		// Touching a "caixa" grabs it at once, replacing any box already carried.
		if (nome == "caixa"){
			obj_carrega = colisao.gameObject;
			carregando = true ;
		}
	
		Debug.Log("Colisao com:" + nome);
		
		if (nome == "Moeda"){
			// Each coin is worth 20 points and is destroyed so it counts only once.
			pontos = pontos + 20 ;
			// Destroi a gameobject que so foi passada por parametro, esse comando eh bem forte :)
			// Se nao passar o : destroi o 'objeto script'
			Destroy(colisao.gameObject);
		}
		
		// vidas is never clamped here, so repeated bombs take it below zero.
		if (nome == "Bomba"){
			vidas --;
			Destroy(colisao.gameObject);
			// Knockback: 600 straight up in world space and 500 backwards relative to facing.
			// Joga pra cima obj colidido + jogar pra tras depois da colisao
			rigidbody.AddForce(new Vector3(0, 600, 0));
			rigidbody.AddRelativeForce(new Vector3(0, 0, - 500));
		}
	}
	
	
	
	// Se criou um colisor inicial pelo propria classe desse script atual :D 
	// A direita do :  eh o nome do tipo de classe que esta chegando na funcao
	// A esquerda do : eh o nome generico da variavel
	
	public virtual void  OnCollisionExit ( Collision colisao  ){
		// Pega o nome do que colidi 
		string nome;
		nome = colisao.gameObject.name;
		
		Debug.Log("SAIU de colisao: "+ nome);
		
	}
	
	public virtual void  OnCollisionStay ( Collision colisao  ){
		
		// Pega o nome do que colidi 
		string nome;
		nome = colisao.gameObject.name;
		
	}

	
	
	// Mesma coisa de colisao so que quando for uma Trigger e nao Colisor normal
	
	
	public virtual void  OnTriggerEnter ( Collider colisao  ){
		// Pega o nome do que colidi 
		string nome;
		nome = colisao.gameObject.name;
		
		Debug.Log("Entrou em trigger: "+ nome);
		
		// Se entrou no portal 1 :) carrega o mapa :))
		if (nome == "Portal1")
			Application.LoadLevel("mapa2");
		
		if (nome == "Portal2"){
			// Teleporta p mapa1 em pos fixa + gira 90 graus o personagem
			transform.position = new Vector3(26, 8, -38);
			// Fixed arrival pose; 270 degrees yaw is set regardless of prior facing.
			int angulo = 270;
			Vector3 euler = transform.eulerAngles;
			euler.y = angulo;
			transform.eulerAngles = euler;
			
			// Clearing velocity keeps momentum from the old spot from carrying over after the
			// teleport.
			rigidbody.velocity = new Vector3 (0, 0, 0);
			rigidbody.angularVelocity = new Vector3 (0, 0, 0);
		}
	}
	
	
	public virtual void  OnTriggerStay ( Collider colisao  ){
	// Pega o nome do que colidi 
		string nome;
		nome = colisao.gameObject.name;
		
		Debug.Log("ESTOU em trigger: "+ nome);
		
		// Se esta dentro da sala
		if (nome == "Sala" ){
			
							
				// Quando estiver andando aplica um forca :D 
					if (rigidbody.velocity.y < 1)
						rigidbody.AddForce(new Vector3(0,50,0));
			
					// Height is capped at 4 by writing the position directly, overriding physics.
					if (transform.position.y > 4){
					int altura = 4 ;
					Vector3 pos_obj = transform.position ;
					pos_obj.y = altura;
					transform.position = pos_obj;
					} 
		}
	}
	
	public virtual void  OnTriggerExit ( Collider colisao  ){
				// Pega o nome do que colidi 
		string nome;
		nome = colisao.gameObject.name;
		
		Debug.Log("Saiu de trigger: "+ nome);
	}
	
	
	/// <summary>
	/// Toggles the room light; throws if "LuzSala" was not found in Start.
	/// </summary>
	public virtual void  Desliga_luz (){
		
		// Versao UNITY :) "inverte melhor"
		if (luz_sala.light.enabled)
			luz_sala.light.enabled = false ;
		else
			luz_sala.light.enabled = true  ;
	}
}
