/*
 * Each test runs the example end to end. It sends console output to a writer, passes Exemplo.Main
 * a level name, and feeds one input line per frame. It then checks what the run leaves behind:
 * scene objects, render settings, the loaded level or the printed text. Host.Run clears the scene
 * only when it starts, so after Roda returns the last frame's objects can still be found with
 * GameObject.Find, and a test can play more frames with Host.Frame. RenderSettings and Application
 * are static and are never reset between runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Cada teste roda o exemplo numa fase, um quadro por linha, como o programa faz.
public class Testes {

	/// <summary>
	/// Kept in a field so a test that plays an extra Host.Frame after Roda can still read what that
	/// frame logs.
	/// </summary>
	static StringWriter saida;

	/// <summary>
	/// The trailing newline lets a final empty string still be read as a frame. The returned text
	/// holds every LoadLevel, Log and Quit line, but GUI lines only from the last frame, because
	/// Frame clears the screen list before each OnGUI pass.
	/// </summary>
	static string Roda (string fase, params string[] quadros){
		saida = new StringWriter();
		Console.SetOut(saida);
		Console.SetIn(new StringReader(string.Join("\n", quadros) + "\n"));
		Exemplo.Main(new string[] { fase });
		return saida.ToString();
	}

	/// <summary>
	/// Empty lines are frames with no keys, axes, clicks or contacts; each one only advances time
	/// by 0.02 s.
	/// </summary>
	static string[] Vazios (int n){
		return Enumerable.Repeat("", n).ToArray();
	}

	/// <summary>
	/// Throws NullReferenceException when no object has the name, because Find then gives null.
	/// </summary>
	static T Script<T> (string nome) where T : Component {
		return GameObject.Find(nome).GetComponent(typeof(T)) as T;
	}

	static Transform Pos (string nome){
		return GameObject.Find(nome).transform;
	}

	static void Perto (float x, float y, float z, Vector3 v){
		Assert.Equal(x, v.x, 2);
		Assert.Equal(y, v.y, 2);
		Assert.Equal(z, v.z, 2);
	}

	/// <summary>
	/// The part is escaped so that the parenthesis in ") img_vida" is matched literally.
	/// </summary>
	static int Conta (string texto, string parte){
		return Regex.Matches(texto, Regex.Escape(parte)).Count;
	}

	// Botoes do menu na tela de 800x600
	const string jogar = "clique:350,240", creditos = "clique:350,290", voltar = "clique:300,480";

	[Fact]
	public void Menu_jogar_guarda_nome_e_carrega_mapa1 (){
		// The typed text goes to the next TextField drawn, and the click goes to the first Button
		// whose rect holds it. The requested level loads at the end of that frame, and the empty
		// frame after it gives the new level's scripts their Start and Update.
		Roda("Menu", "texto:Ana", jogar, "");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("Ana", Script<Globais>("Globais").nome);
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void Creditos_e_voltar (){
		string tela = Roda("Menu", creditos, "");
		Assert.Contains("img_creditos", tela);
		Assert.Contains("Voltar", tela);
		Assert.DoesNotContain("Jogar", tela);
		tela = Roda("Menu", creditos, "", voltar, "");
		Assert.Equal(1, Script<Menu>("Main Camera").menu_atual);
		Assert.Contains("Jogar", tela);
	}

	[Fact]
	public void Nome_fica_entre_fases (){
		// Loading mapa2 removes every object not marked by DontDestroyOnLoad, so finding Globais
		// afterwards shows it was kept.
		Roda("Menu", "texto:Ana", jogar, "OnTriggerEnter:Player,Portal1", "");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("Ana", Script<Globais>("Globais").nome);
	}

	[Theory]
	[InlineData("F1", 0, 2, 0, 0, 0)]
	[InlineData("F2", 1342, 44, 624, 24, 328)]
	[InlineData("F3", 1342, 44, 624, 1.66, 245.06)]
	[InlineData("F4", -15, 16, -15, 35.26, 45)]
	[InlineData("F5", 0, 1, -15, 0, 5)]
	[InlineData("F6 MouseX=25", -7.07, 6, -7.07, 26.57, 45)]
	[InlineData("F7", 7.22, 6, 6.92, 26.57, 226.2)]
	public void Modos_de_camera (string tecla, float x, float y, float z, float angulo_x, float angulo_y){
		// Each case plays a single frame; "F6 MouseX=25" holds the key and sets the axis in that
		// same frame.
		Roda("mapa1", tecla);
		Perto(x, y, z, Pos("Main Camera").position);
		Assert.Equal(angulo_x, Pos("Main Camera").eulerAngles.x, 1);
		Assert.Equal(angulo_y, Pos("Main Camera").eulerAngles.y, 1);
	}

	[Fact]
	public void Primeira_pessoa_limita_angulo_e_zoom (){
		// GetAxis strips spaces from the name it is asked for, so "MouseScrollWheel" here also
		// answers a script that asks for "Mouse ScrollWheel".
		Roda("mapa1", "MouseY=-100 MouseScrollWheel=10", "");
		Assert.Equal(60, Pos("Main Camera").eulerAngles.x, 2);
		Assert.Equal(100, Script<Camera>("Main Camera").fieldOfView);
		Roda("mapa1", "MouseY=100 MouseScrollWheel=-10", "mouse1");
		// Stored angles wrap into 0 to 360, so a pitch of -80 reads as 280.
		Assert.Equal(280, Pos("Main Camera").eulerAngles.x, 2);
		Assert.Equal(30, Script<Cameras>("Main Camera").zoom_atual);
		Assert.Equal(8, Script<Camera>("Main Camera").fieldOfView);
	}

	[Fact]
	public void Noite_e_dia (){
		Roda("mapa1", "n");
		Assert.True(RenderSettings.fog);
		Assert.Equal(Color.black, RenderSettings.fogColor);
		Assert.Equal(10, RenderSettings.fogStartDistance);
		Assert.Equal(50, RenderSettings.fogEndDistance);
		Assert.Equal(Script<Clima>("Main Camera").cor_noite, RenderSettings.ambientLight);
		Assert.Equal("ceu_noite", RenderSettings.skybox.name);
		Roda("mapa1", "m");
		Assert.Equal(Script<Clima>("Main Camera").cor_dia, RenderSettings.fogColor);
		Assert.Equal(50, RenderSettings.fogStartDistance);
		Assert.Equal(1000, RenderSettings.fogEndDistance);
		Assert.Equal("ceu_dia", RenderSettings.skybox.name);
	}

	[Fact]
	public void Codigo1_move_gira_volta_e_esconde (){
		Roda("mapa1", "w", "d", "e MouseX=10", "i");
		Perto(-4.9f, 1, 0.1f, Pos("Cubo").position);
		Assert.Equal(19.8f, Pos("Cubo").eulerAngles.y, 2);
		Assert.False(GameObject.Find("Cubo").renderer.enabled);
		Roda("mapa1", "w", "q", "Return");
		Perto(-5, 1, 0, Pos("Cubo").position);
		Assert.Equal(0, Pos("Cubo").eulerAngles.y, 2);
	}

	[Fact]
	public void Gerador_cria_a_cada_tempo_cria (){
		// 160 frames of 0.02 s are 3.2 s of game time.
		Roda("mapa1", Vazios(160));
		GameObject caixote = GameObject.Find("Caixote(Clone)");
		Assert.Single(Host.scene, g => g.name == "Caixote(Clone)");
		Assert.Equal(20, caixote.transform.position.y);
		Assert.InRange(caixote.transform.position.x, -40, 39);
		Assert.Equal(Math.Floor(caixote.transform.position.z), caixote.transform.position.z);
	}

	[Fact]
	public void Moeda_gira_uma_volta_por_segundo (){
		// 25 frames are 0.5 s, so 180 degrees means one turn per second.
		Roda("mapa1", Vazios(25));
		Assert.Equal(180, Pos("Moeda").eulerAngles.y, 1);
	}

	[Fact]
	public void Player_anda_por_forca_e_gira_com_mouse (){
		Roda("mapa1", "w", "MouseX=10");
		// The stub's AddForce adds force × 0.02 at mass 1, so 0.24 on z is a force of 12 applied
		// over one frame.
		Perto(0, 0, 0.24f, GameObject.Find("Player").rigidbody.velocity);
		Assert.Equal(18, Pos("Player").eulerAngles.y, 2);
	}

	[Fact]
	public void Player_atira_uma_bala_por_clique (){
		// On the second frame mouse0 is still held, and GetMouseButtonDown does not report it
		// again, so one shot is expected.
		Roda("mapa1", "mouse0", "mouse0");
		Assert.Single(Host.scene, g => g.name == "Bala(Clone)");
		Perto(0, 0, 60, GameObject.Find("Bala(Clone)").rigidbody.velocity);
		Perto(0, 1, 3.2f, Pos("Bala(Clone)").position);
	}

	[Fact]
	public void Carrega_e_joga_a_caixa (){
		// A line "Message:A,B" sends the message to A's scripts with B, then to B's scripts with
		// A.
		Roda("mapa1", "OnCollisionEnter:Player,caixa", "");
		Assert.True(Script<MoveFisica>("Player").carregando);
		Perto(0, 1, 2, Pos("caixa").position);
		Roda("mapa1", "OnCollisionEnter:Player,caixa", "mouse0");
		Assert.False(Script<MoveFisica>("Player").carregando);
		Perto(0, 2, 20, GameObject.Find("caixa").rigidbody.velocity);
	}

	[Fact]
	public void Moeda_da_pontos_e_bomba_tira_vida (){
		Roda("mapa1", "OnCollisionEnter:Player,Moeda", "OnCollisionEnter:Player,Bomba");
		MoveFisica move = Script<MoveFisica>("Player");
		Assert.Equal(20, move.pontos);
		Assert.Equal(2, move.vidas);
		Assert.Null(GameObject.Find("Moeda"));
		Assert.Null(GameObject.Find("Bomba"));
		Perto(0, 12, -10, move.rigidbody.velocity);
	}

	[Fact]
	public void Portais (){
		Roda("mapa1", "w", "OnTriggerEnter:Player,Portal2");
		Perto(26, 8, -38, Pos("Player").position);
		Assert.Equal(270, Pos("Player").eulerAngles.y);
		Perto(0, 0, 0, GameObject.Find("Player").rigidbody.velocity);
		Roda("mapa1", "OnTriggerEnter:Player,Portal1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Lanterna_e_luz_da_sala (){
		Roda("mapa1", "l", "OnCollisionEnter:Player,Interruptor");
		Assert.False(GameObject.Find("Lanterna").light.enabled);
		Assert.False(GameObject.Find("LuzSala").light.enabled);
		// The empty frame releases l, so the second l is a new press that toggles the lantern back
		// on.
		Roda("mapa1", "l", "", "l");
		Assert.True(GameObject.Find("Lanterna").light.enabled);
	}

	[Fact]
	public void Tecla_c_cria_uma_caixa_por_toque (){
		Roda("mapa1", "c", "c");
		GameObject cubo = GameObject.Find("MinhaCaixa");
		Assert.Single(Host.scene, g => g.name == "MinhaCaixa");
		Assert.Equal("mat_novo", cubo.renderer.material.name);
		Perto(0, 6, 10, cubo.rigidbody.velocity);
		// The empty frame between releases c, so the second c counts as a new press.
		Roda("mapa1", "c", "", "c");
		Assert.Equal(2, Host.scene.Count(g => g.name == "MinhaCaixa"));
	}

	[Fact]
	public void Sala_levanta_devagar_ate_altura_4 (){
		Roda("mapa1", "OnTriggerStay:Player,Sala", "OnTriggerStay:Player,Sala");
		Assert.Equal(1, GameObject.Find("Player").rigidbody.velocity.y, 2);
		Roda("mapa1", "OnTriggerEnter:Player,Portal2", "OnTriggerStay:Player,Sala");
		Assert.Equal(4.02f, Pos("Player").position.y, 2);
	}

	[Fact]
	public void Conta_segundos_de_jogo (){
		// 120 frames of 0.02 s are 2.4 s, counted as 2 whole seconds.
		Roda("mapa1", Vazios(120));
		Assert.Equal(2, Script<MoveFisica>("Player").segundos);
	}

	[Theory]
	[InlineData("1")]
	[InlineData("2")]
	public void Teclas_de_fase (string tecla){
		Roda("mapa2", tecla, "");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Porta_abre_desliza_e_para (){
		Roda("mapa1", "p");
		Assert.Equal(1, Script<PortaLateral>("Porta").velocidade);
		// One frame at speed 1 moves the door 1 × 0.02 = 0.02 along x.
		Perto(0.02f, 1, 6, Pos("Porta").position);
		// 201 frames at 0.02 each would add up to 4.02, past the width of 3, so Clamp stops the
		// door at exactly 3.
		Roda("mapa1", new string[] { "p" }.Concat(Vazios(200)).ToArray());
		Perto(3, 1, 6, Pos("Porta").position);
		Roda("mapa1", "OnCollisionEnter:Player,Porta");
		Assert.True(Script<PortaLateral>("Porta").abrir);
		// A fresh run builds a new door at the default speed 2, so one frame moves it 0.04.
		Perto(0.04f, 1, 6, Pos("Porta").position);
	}

	[Fact]
	public void Bala_abre_porta_explode_e_some (){
		Roda("mapa1", "mouse0", "", "OnCollisionEnter:Bala(Clone),Porta");
		Assert.True(Script<PortaLateral>("Porta").abrir);
		Perto(0, 1, 3.2f, Pos("Explosao(Clone)").position);
		Assert.Null(GameObject.Find("Bala(Clone)"));
	}

	[Fact]
	public void Bala_em_porta_sem_script_so_avisa (){
		Roda("mapa1", "mouse0", "");
		// Find returns the first object with the name, so the real door is renamed first and the
		// caixa, which has no PortaLateral, then answers to "Porta".
		GameObject.Find("Porta").name = "Porta_velha";
		GameObject.Find("caixa").name = "Porta";
		// Run has already returned but the scene is kept, so this plays one more frame on it.
		Host.Frame("OnCollisionEnter:Bala(Clone),Porta");
		Assert.Contains("ERROR: Erro : porta sem script", saida.ToString());
		Assert.NotNull(GameObject.Find("Explosao(Clone)"));
		Assert.Null(GameObject.Find("Bala(Clone)"));
	}

	[Fact]
	public void Interface_mostra_as_vidas (){
		string tela = Roda("mapa1", "OnCollisionEnter:Player,Bomba", "");
		// DrawTexture lines put the texture name right after the rect's closing parenthesis, which
		// Print's field lines lack, so only drawn images are counted.
		Assert.Equal(2, Conta(tela, ") img_vida"));
		Assert.Equal(1, Conta(tela, ") img_morte"));
	}

	// Botoes da interface: Menu, Reset e Exit lado a lado
	[Fact]
	public void Botoes_da_interface (){
		Roda("mapa1", "clique:160,560", "");
		Assert.Equal(0, Application.loadedLevel);
		Roda("mapa1", "OnCollisionEnter:Player,Bomba", "clique:270,560", "");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(3, Script<MoveFisica>("Player").vidas);
		// Quit makes Run stop before it reads the next line, so the c frame never plays and no
		// MinhaCaixa is made.
		string tela = Roda("mapa1", "clique:380,560", "c");
		Assert.Contains("Quit", tela);
		Assert.Null(GameObject.Find("MinhaCaixa"));
	}
}
