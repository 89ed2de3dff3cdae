using UnityEngine;

/// <summary>
/// Routes the back key: the first open lobby window found is closed, otherwise the quit menu
/// (lobby) or the lobby button (play scene) is shown.
/// </summary>
public class GameCloseMenu : MonoBehaviour {

	public bool PlayScene;
	public GameObject GameCloseMenuButton;
	public GameObject LobbyButton;
	public float TimeScale;


//-----------------Lobby_----------------//
	public GameObject LobbyScene_LobbyButton;
	public GameObject LobbyScene_GachalistButton;
	public GameObject FreeGoldEff;
	private int LobbyScene_Lobby;

	public Game_Manager GM;
	/// <summary>
	/// Cleared for a short time after each back press so one held press cannot close a window and
	/// open the quit menu in the same burst; Invoke sets it again.
	/// </summary>
	public bool QuitMenu; //Menu_Up
	public bool CloseMenu; //로비씬 메뉴버튼 끄기 on

	void Start(){
		QuitMenu=true;
	}
	void QuitMenuOn(){
		QuitMenu=true;
	}
	
	void Update () {
	
		// GetKey is true every frame the key is held, so the order of these checks decides which
		// window closes first, and QuitMenu lets a held key close one window per cooldown.
		if(Input.GetKey(KeyCode.Escape)&&GM.OptionON&&QuitMenu){ //로비씬 옵션창이 켜져 있을 때
			QuitMenu=false;
			GM.Option_ButtonOff();
			Invoke("QuitMenuOn",0.3f);
			return;
		} 
		else if(Input.GetKey(KeyCode.Escape)&&GM.Gacha_List_On_Check&&QuitMenu){ //로비씬 리스트창이 켜져 있을 때
			QuitMenu=false;
			GM.Gacha_List_Off();
			Invoke("QuitMenuOn",0.5f);
			return;
		}
		else if(Input.GetKey(KeyCode.Escape)&&GM.StoreON&&QuitMenu){ //스토어창이 켜져 있을 때
			QuitMenu=false;
			GM.Store_Off();
			Invoke("QuitMenuOn",0.5f);
			return;
		}
		else if(Input.GetKey(KeyCode.Escape)&&GM.GameModeButtonShow&&QuitMenu){ //게임 모드 선택이 켜져 있을 때
			QuitMenu=false;
			GM.GameMode_Off();
			Invoke("QuitMenuOn",0.5f);
			return;
		}
		else if(Input.GetKey(KeyCode.Escape)&&CloseMenu&&QuitMenu){ //로비씬 메뉴버튼 꺼져있을 때
			Debug.Log("test");
			QuitMenu=false;
			LobbyScene_GameCloseMenuButtonClose();
			Invoke("QuitMenuOn",0.5f);
			return;
		}
		
		
		
		else if(Input.GetKey(KeyCode.Escape)&&GM.ChallengeModeCloseMenu&&QuitMenu){ //도전 모드 리스트창이 켜져 있을 때
			GM.ChallengeModeOff();
			QuitMenu=false;
			Invoke("QuitMenuOn",0.5f);
			return;
		}
			
		else if(Input.GetKey(KeyCode.Escape)&&QuitMenu==true){
			if(PlayScene==true){
				LobbyButton.SetActive(true);
				TimeScale=0;
			}
			else if( Data_Singleton.instance.Loading_Mode == false && !CloseMenu ){
				QuitMenu=false;
				GameCloseMenuButton.SetActive(true);
				CloseMenu = true;
				Invoke("QuitMenuOn",0.5f);

				// Remembers which lobby element was hidden (1, 2 or 3) so closing the menu can
				// show that same one again.
				if(FreeGoldEff.activeSelf)
				{
					FreeGoldEff.SetActive(false);
					LobbyScene_Lobby=1;
				}
				else if(LobbyScene_LobbyButton.activeSelf)
				{
					LobbyScene_LobbyButton.SetActive(false);
					LobbyScene_Lobby=2;
				}
				else if(LobbyScene_GachalistButton.activeSelf)
				{
					LobbyScene_GachalistButton.SetActive(false);
					LobbyScene_Lobby=3;
				}
			}
		}
		// Written every frame, so Time.timeScale follows this field and any other script's change
		// to it is overwritten next frame.
		Time.timeScale=TimeScale;
	}

	/// <summary>
	/// Undoes the quit menu opened in Update and clears the remembered element to 0, so a later
	/// close shows nothing extra.
	/// </summary>
	void LobbyScene_GameCloseMenuButtonClose()
	{
		CloseMenu = false;
		GameCloseMenuButton.SetActive(false);
		TimeScale=1;
		
		if(LobbyScene_Lobby==1)
		{
			FreeGoldEff.SetActive(true);
		}
		if(LobbyScene_Lobby==2)
		{
			LobbyScene_LobbyButton.SetActive(true);
		}
		else if(LobbyScene_Lobby==3)
		{
			LobbyScene_GachalistButton.SetActive(true);
		}
		LobbyScene_Lobby=0;
	}	

	//-----------------------------------세팅_창----------------------------------//
	void GameCloseMenuButtonClose(){
		GameCloseMenuButton.SetActive(false);
		TimeScale=1;
	}
	void GameClose(){
		Application.Quit();
	}
	//----------------------------------------------------------------------------//

	//-------------------------------플레이씬 버튼 끄기 --------------------------------------//
	void LobbyButtonClose(){
		LobbyButton.SetActive(false);
		TimeScale=1;
	}
	void Lobby(){
		TimeScale=1;
		// TimeScale is set to 1 before loading so the lobby does not start paused.
		Application.LoadLevel("0_Scene/1_Lobby");
	}
	//----------------------------------------------------------------------------------------//

}
