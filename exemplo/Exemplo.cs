using System;
using UnityEngine;

/// <summary>
/// Faz o papel do host: monta as fases em codigo (sem cenas) e roda um quadro por linha da entrada.
/// </summary>
public class Exemplo {

	public static void Main (string[] args){
		// Fases na ordem do build
		Host.levels = new string[] { "Menu", "mapa1", "mapa2" };
		Host.builder = Monta_fase;
		Host.Run(Console.In, args.Length > 0 ? args[0] : "Menu");
	}

	// Texturas e materiais sao marcadores vazios
	static Texture2D Textura (string nome){
		return new Texture2D { name = nome };
	}

	// Prefab fica fora da cena
	static GameObject Prefab (string nome){
		GameObject prefab = new GameObject(nome);
		Host.scene.Remove(prefab);
		return prefab;
	}

	static GameObject Objeto (string nome, float x, float y, float z){
		GameObject obj = new GameObject(nome);
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}

	static void Monta_fase (string fase){
		if (fase == "Menu"){
			new GameObject("Globais").AddComponent(typeof(Globais));
			GameObject camera_menu = new GameObject("Main Camera");
			camera_menu.AddComponent(typeof(Camera));
			Menu menu = camera_menu.AddComponent(typeof(Menu)) as Menu;
			menu.img_fundo = Textura("img_fundo");
			menu.img_logo = Textura("img_logo");
			menu.img_creditos = Textura("img_creditos");
			return;
		}
		// mapa1 e mapa2: o player e seus filhos
		GameObject player = Objeto("Player", 0, 1, 0);
		player.AddComponent(typeof(Rigidbody));
		MoveFisica move = player.AddComponent(typeof(MoveFisica)) as MoveFisica;
		move.mat_novo = new Material { name = "mat_novo" };
		GameObject bala = Prefab("Bala");
		bala.AddComponent(typeof(Rigidbody));
		Bala script_bala = bala.AddComponent(typeof(Bala)) as Bala;
		script_bala.prefab = Prefab("Explosao");
		move.bala_prefab = bala;
		Objeto("Olhos", 0, 1, 0).transform.parent = player.transform;
		Objeto("PosSaida", 0, 0, 2).transform.parent = player.transform;
		Objeto("Lanterna", 0, 1, 0).AddComponent(typeof(Light)).transform.parent = player.transform;
		// O resto da fase
		Objeto("LuzSala", 5, 4, 10).AddComponent(typeof(Light));
		Objeto("Interruptor", 4, 1, 8);
		Objeto("caixa", 3, 1, 3).AddComponent(typeof(Rigidbody));
		Objeto("Moeda", -3, 1, 5).AddComponent(typeof(Girar));
		Objeto("Bomba", 3, 1, -5);
		Objeto("Portal1", 20, 1, 20);
		Objeto("Portal2", -20, 1, 20);
		Objeto("Sala", 5, 0, 10);
		Objeto("Porta", 0, 1, 6).AddComponent(typeof(PortaLateral));
		// Camera com os modos, a interface e o clima
		GameObject camera = Objeto("Main Camera", 0, 5, -10);
		camera.AddComponent(typeof(Camera));
		Cameras cameras = camera.AddComponent(typeof(Cameras)) as Cameras;
		cameras.zoom_atual = 60;
		Interface hud = camera.AddComponent(typeof(Interface)) as Interface;
		hud.img_vida = Textura("img_vida");
		hud.img_morte = Textura("img_morte");
		Clima clima = camera.AddComponent(typeof(Clima)) as Clima;
		clima.cor_noite = new Color(0.1f, 0.1f, 0.2f);
		clima.ceu_noite = new Material { name = "ceu_noite" };
		clima.cor_dia = new Color(1, 1, 1);
		clima.ceu_dia = new Material { name = "ceu_dia" };
		// Gerador de caixotes
		GameObject caixote = Prefab("Caixote");
		caixote.AddComponent(typeof(Rigidbody));
		Gerador gerador = Objeto("Gerador", 0, 0, 0).AddComponent(typeof(Gerador)) as Gerador;
		gerador.meu_prefab = caixote;
		// Cubo movido pelo Codigo1
		GameObject cubo = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cubo.name = "Cubo";
		cubo.transform.position = new Vector3(-5, 1, 0);
		cubo.AddComponent(typeof(Codigo1));
	}
}
