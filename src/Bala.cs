/*
 * Pushes the bullet forward along its own z axis once at start. On collision it opens a hit Porta
 * through PortaLateral, spawns prefab at its spot and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Bala : MonoBehaviour {

	public float forca = 3000;
	public GameObject prefab ;// explosao

	public virtual void  Start (){
		rigidbody.AddRelativeForce(new Vector3(0, 0, forca));
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnCollisionEnter ( Collision colisao  ){
		
		string nome = colisao.gameObject.name;

		Debug.Log("Bala bateu em: "+nome);
		
		// Se bateu em porta  :)
		if (nome == "Porta"){
				PortaLateral script;
				// The as cast yields null when the component is missing, and the check below logs
				// that.
				script = colisao.gameObject.GetComponent(typeof(PortaLateral)) as PortaLateral;
				
				if (script)
					script.abrir = true;
				else
					Debug.LogError("Erro : porta sem script");
		}
		// Instancia prefab
		Instantiate(prefab, transform.position, transform.rotation);
		// Destroi a bala
		Destroy(gameObject);
	}
}
