/*
 * Moves and turns its object through its transform, with no physics: Start records the starting
 * pose, and each Update builds a movement offset from keys, applies keyed and mouse yaw, then
 * translates. Return restores the recorded pose, i toggles the renderer, and 1 or 2 load a scene.
 */
using UnityEngine;

[System.Serializable]
public class Codigo1 : MonoBehaviour {
	
	public Vector3 forca;
	public float velocidade = 5;
	public float velocidade_rotacao = 90;
	public Vector3 pos_inicial;
	public Vector3 pos_sala = new Vector3(5, 1, 10);
	public Quaternion rot_inicial;
	public Vector3 euler_inicial;
	
	public virtual void  Start (){
		
		// guardar o valor da rotacao
		euler_inicial = transform.eulerAngles;
		
		// Guarda posicao inicial
		pos_inicial = transform.position;
		
		// Guarda rotacao inicial
		rot_inicial = transform.rotation;
		
		// Mais uma forma de guaradar posicao inicial
		// Repeats the position copy made just above; either alone gives the same result.
		pos_inicial.x = transform.position.x;
		pos_inicial.y = transform.position.y;
		pos_inicial.z = transform.position.z;
    
	}
	
	
	public virtual void  Update (){
		
		
		
		if (Input.GetKeyDown("1"))
			  Application.LoadLevel("mapa1");
		if (Input.GetKeyDown("2"))
			  Application.LoadLevel(1) ;
		
		
		// The offset is zeroed every frame so that releasing a key stops the motion.
		forca = new Vector3(0, 0, 0);
		forca  = Vector3.zero ;
		forca.x = 0 ;
		forca.y = 0 ;
		forca.z = 0 ;
		
						
		// Volta o objeto para posicao inicial
		if (Input.GetKeyDown(KeyCode.Return)){
			transform.position = pos_inicial ;
			transform.rotation = rot_inicial ;

		}
			
	
		// Versao UNITY :) "inverte melhor"
		if (Input.GetKeyDown("i"))
			if (renderer.enabled)
				renderer.enabled = false ;
			else
				renderer.enabled = true  ;
		
		
		if (Input.GetKey("d") || Input.GetKey(KeyCode.RightArrow) )
			forca.x = velocidade * Time.deltaTime ;
		
		// Opposite keys don't cancel each other: with d and a both held, this later check wins and
		// x ends negative.
		if (Input.GetKey("a") || Input.GetKey(KeyCode.LeftArrow) )
			forca.x = - velocidade * Time.deltaTime ;
		
		if (Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow) )
			forca.z = velocidade * Time.deltaTime ;
		
		if (Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow) )
			forca.z = - velocidade * Time.deltaTime ;
		
		
		
		if (Input.GetKey("e")){
			float rot = transform.eulerAngles.y + 90 * Time.deltaTime ;
			Vector3 euler = transform.eulerAngles;
			euler.y = rot;
			transform.eulerAngles = euler;
        
		}
		// Keyed yaw is a fixed 90 degrees per second, while velocidade_rotacao scales only the
		// mouse.
		if (Input.GetKey("q")) {
			float rot = transform.eulerAngles.y - 90 * Time.deltaTime ;
			Vector3 euler = transform.eulerAngles;
			euler.y = rot;
			transform.eulerAngles = euler;
		}
		


		float mrot = transform.eulerAngles.y + Input.GetAxis("Mouse X") * velocidade_rotacao * Time.deltaTime ;
		Vector3 meu_euler = transform.eulerAngles;
		meu_euler.y = mrot;
		transform.eulerAngles = meu_euler;
		// Translate works in local space by default, so w moves along the facing set this frame.
		// With velocidade 5 at 60 fps, each step is about 0.083 units.
		transform.Translate(forca);
	}
}
