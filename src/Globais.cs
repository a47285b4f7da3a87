using UnityEngine;

[System.Serializable]
public class Globais : MonoBehaviour {

	public string nome ;
	
	public virtual void  Start (){
	
		// Faz o programa nao apagar os objetos globais
		DontDestroyOnLoad(gameObject) ;
	}
	
	public virtual void  Update (){
	}
}
