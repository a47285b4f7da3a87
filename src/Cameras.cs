using UnityEngine;

/// <summary>
/// Camera rig switched with F1..F7; modes outside 1..7 leave the camera where it was.
/// </summary>
[System.Serializable]
public class Cameras : MonoBehaviour {

	// Valor de cada modo de camera
	public int modo_camera = 1 ;

	// referencias
	public GameObject player ;
	public float altura_olhos = 1;
	public GameObject olhos  ;
	public float angulo_cima = 	0;
	public float zoom_atual;
	public float distancia_segue = 	10 ;
	public float altura_segue = 	5;
	public float angulo_adicional = 	45 ;

	public virtual void  Start (){
		
		// Encontra o player
		player = GameObject.Find("Player");
		// Both finds run once; if "Player" or "Olhos" is missing, the modes that read them throw
		// every frame.
		olhos  = GameObject.Find("Olhos");
	}
	
	
	public virtual void  Update (){
		
		//Mudanca de modo de camera :)
		if (Input.GetKeyDown(KeyCode.F1))
			modo_camera =  1;
		if (Input.GetKeyDown(KeyCode.F2))
			modo_camera = 2;
		if (Input.GetKeyDown(KeyCode.F3))
			modo_camera = 3;
		if (Input.GetKeyDown(KeyCode.F4))
			modo_camera = 4;
		if (Input.GetKeyDown(KeyCode.F5))
			modo_camera = 5;
		if (Input.GetKeyDown(KeyCode.F6))
			modo_camera = 6;
        if (Input.GetKeyDown(KeyCode.F7))
			modo_camera = 7;
		
		//	LOGICA CAMERA : Primeira Pessoa
		if (modo_camera == 1){
			// Mode 1 copies the eye position and player yaw each frame, then adds the stored pitch
			// on top.
			transform.position = olhos.transform.position;
			transform.rotation = player.transform.rotation ;
			
			// mouse da rotacao eixo y
			angulo_cima = angulo_cima - Input.GetAxis("Mouse Y");
			// Pitch is kept in -80..60 degrees, positive tilting down; the Clamp below repeats the
			// same bounds.
			if (angulo_cima > 60)
				angulo_cima = 60;
			if (angulo_cima < - 80)
				angulo_cima = - 80;
			
			float min_angulo = - 80;
			float max_angulo = 60 ;
			angulo_cima = Mathf.Clamp(angulo_cima, min_angulo , max_angulo) ;
			
			
			Vector3 euler = transform.eulerAngles;
			// Adds pitch to the x angle just copied from the player, so any player tilt is
			// included.
			euler.x = transform.eulerAngles.x + angulo_cima;
			transform.eulerAngles = euler;
			
			// logica de zoom
			if (Input.GetMouseButton(1))
				camera.fieldOfView = 8;
			else
				camera.fieldOfView = zoom_atual;
			
			// Scroll changes zoom by 10 per wheel unit, clamped to 30..100 degrees; right mouse
			// forces a narrow 8 degree view.
			zoom_atual = zoom_atual + Input.GetAxis("Mouse ScrollWheel") * 10;
			
			zoom_atual = Mathf.Clamp(zoom_atual , 30 , 100);
			
			
		}
			
		
		// Camera fixa no cenario 
		if (modo_camera == 2){
			
			// Modes 2 and 3 use the same fixed world point, so changing one should change both.
			transform.position = new Vector3(1342, 44, 624);
			transform.eulerAngles = new Vector3(24, -32, 0);
			
		}
		
		// Camera fixa olhando para o player
		if (modo_camera == 3){
			
			transform.position = new Vector3(1342, 44, 624);
			transform.LookAt(player.transform.position);
			
		}
		
		// Camera fixa olhando com player em angulo
		if (modo_camera == 4){
			
			// Mode 4 sits 15 units behind in x and z and 15 above, e.g. player at (0,0,0) gives
			// camera (-15,15,-15).
			float pos_x = player.transform.position.x - 15; 
			Vector3 posicao = transform.position;
			posicao.x = pos_x;
			transform.position = posicao;
			
			float pos_y = player.transform.position.y + 15;
			posicao = transform.position;
			posicao.y = pos_y;
			transform.position = posicao;
			
			float pos_z = player.transform.position.z - 15; 
			posicao = transform.position;
			posicao.z = pos_z;
			transform.position = posicao;
			
			transform.LookAt(player.transform.position);
			
		}
		
		
		// Camera olhando player de lado 
		if (modo_camera == 5){
			
			float pos_x = player.transform.position.x ; 
			Vector3 posicao = transform.position;
			posicao.x = pos_x;
			transform.position = posicao;
			
			float pos_y = player.transform.position.y ;
			posicao = transform.position;
			posicao.y = pos_y;
			transform.position = posicao;
			
			float pos_z = player.transform.position.z - 15; 
			posicao = transform.position;
			posicao.z = pos_z;
			transform.position = posicao;
			
			transform.eulerAngles = new Vector3(0, 5, 0);
		}
		
		
		// Shared by modes 6 and 7; unused in the other modes.
		float rot;
		// Camera segue a partir das costas do jogador
		if (modo_camera == 6){
			
			// incrementa distancia com botao do mouse :o 
			distancia_segue = distancia_segue + Input.GetAxis("Mouse ScrollWheel") * 10;
			// distancia_segue is never clamped, so scrolling can make it zero or negative and flip
			// to the other side.
			// pega rotacao do player
			rot = player.transform.eulerAngles.y ;
			// Converte em radiano
			rot = rot * Mathf.Deg2Rad;

			
			// calcula e depois atualiza pos x com base no seno da rot
			float pos_x = player.transform.position.x - distancia_segue * Mathf.Sin(rot);
			// Offset follows player yaw: at yaw 0 sin is 0 and cos is 1, so the camera sits
			// distancia_segue along -z, behind the player.
			Vector3 posicao = transform.position;
			posicao.x = pos_x;
			transform.position = posicao;
			
			// Calcula e depois atualiza altura
			float pos_y = player.transform.position.y +  altura_segue ;
			posicao = transform.position;
			posicao.y = pos_y;
			transform.position = posicao;
			
			// calcula e depois atualiza pos z com base no cosseno da rot
			float pos_z = player.transform.position.z - distancia_segue * Mathf.Cos(rot) ;
			posicao = transform.position;
			posicao.z = pos_z;
			transform.position = posicao;
			
			
			transform.LookAt(player.transform.position);
			
		}
		
		// Camera angular
		if (modo_camera == 7){
			
			// incrementa distancia com botao do mouse :o 
			distancia_segue = distancia_segue + Input.GetAxis("Mouse ScrollWheel") * 10;
			
			//angulo extra que aumenta sempre
			// Mode 7 orbits at 60 degrees per second; angulo_adicional grows without bound, which
			// sin and cos tolerate.
			angulo_adicional = angulo_adicional + 60 * Time.deltaTime ;
			
			// pega rotacao do player+ angulo adicional
			rot = player.transform.eulerAngles.y + angulo_adicional;
			// Converte em radiano
			rot = rot * Mathf.Deg2Rad; 
			
			// calcula e depois atualiza pos x com base no seno da rot
			float pos_x = player.transform.position.x + distancia_segue * Mathf.Sin(rot);
			Vector3 posicao = transform.position;
			posicao.x = pos_x;
			transform.position = posicao;
			
			// Calcula e depois atualiza altura
			float pos_y = player.transform.position.y +  altura_segue ;
			posicao = transform.position;
			posicao.y = pos_y;
			transform.position = posicao;
			
			float pos_z = player.transform.position.z + distancia_segue * Mathf.Cos(rot) ;
			posicao = transform.position;
			posicao.z = pos_z;
			transform.position = posicao;
			
			
			transform.LookAt(player.transform.position);
			
		}
	}
}
