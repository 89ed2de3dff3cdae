using UnityEngine;

public class Play_Tutorial_SupportUnit : MonoBehaviour
{
	public UISprite BombUI;
	public GameObject SupportUnit_Text;
	public TweenPosition tween;

	public bool SupportUnitOn;            //서포트 유닛을 다시 생성하려면 이 bool 값이 false이여야 함

	public GameObject AnimationButtonOBJ;
	public Animation animation;           //서포트 유닛 버튼에 대한 애니메이션
	public AnimationClip Ready;
	public AnimationClip Stop;
	public bool AniStart;
	public GameObject Eff;                //버튼 주의

	public float Uifillnow;               //서포트 유닛 게이지가 올라가는 스크립트
	float Uifillamount;
	public int TimeMin;				      //Support Unit Time에 대한 범위
	public int TimeMax;
	public int StartTime;                 //최초 서포트 유닛의 등장 소요 시간
	public void SupportUnit_Re()
	{
		Uifillnow = 0;
	}
	#region CurrentSource

	public GameObject[] SupportUnit_Arry = new GameObject[15];            // 총 15개의 서포트 유닛이 랜덤으로 작동
	public void Tutorial_Boom()
	{


		// Picks uniformly among all entries; every slot must be assigned or SetActive will throw.
		int Dice = Random.Range(0, SupportUnit_Arry.Length);
		SupportUnit_Arry[Dice].gameObject.SetActive(true);
		Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.SurppotUnit_Coming);
		Vector3 target = new Vector3(-1409, -139, 1);
		SupportUnitOn = true;                                                   //서포트 유닛이 나온상태->        
		// Emptying the gauge and stopping the ready animation restarts the wait for the next
		// summon.
		Uifillnow = 0;
		BombUI.fillAmount = 0;
		AniStart = false;
		animation.CrossFade(Stop.name, 0.2f);
		Eff.SetActive(false);
        PC_Ctrl_Tutorial.pc_ctrl.Tutorial_5_2BoomButtonPushed();
        
	}

	private void Update()
	{

		if (!SupportUnitOn)
		{
			// The gauge fills only while no unit is out; fillAmount is elapsed / StartTime, e.g.
			// 3s of 6s gives 0.5.
			Uifillnow += Time.deltaTime;
			Uifillamount = Uifillnow / StartTime;
			BombUI.fillAmount = Uifillamount;
		}
		// Once full, AniStart stays true and the ready animation is re-crossfaded every frame
		// until Tutorial_Boom clears it.
		if (Uifillnow >= StartTime)
		{
			AniStart = true;
		}
		if (AniStart == true)
		{
			animation.CrossFade(Ready.name, 0.2f);
			Eff.SetActive(true);
		}
	}
	public void SupportUnit_Coming()
	{
		// Unlike Tutorial_Boom, this path checks the non-tutorial PC_Ctrl and does not reset the
		// gauge.
		if (PC_Ctrl.PC_Transfrom.gameObject.activeSelf)
		{
			int Dice = Random.Range(0, SupportUnit_Arry.Length);
			SupportUnit_Arry[Dice].gameObject.SetActive(true);
			Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.SurppotUnit_Coming);
			Vector3 target = new Vector3(-1409, -139, 1);
			PC_Ctrl.pc_ctrl.GM.UseBoomExp++;
		}
	}
	public void TextReset()
	{
		SupportUnit_Text.transform.position = new Vector3(570, -150, 1);
		tween.ResetToBeginning();
		SupportUnit_Text.SetActive(false);

    }
	#endregion
    void Start()
    {
		animation = AnimationButtonOBJ.gameObject.GetComponent<Animation>();              //서포트 유닛 ui에 들어있는 애니메이션 컴포넌트 할당
		// Starting at StartTime makes the gauge full on the first frame, so the first summon is
		// ready immediately.
		Uifillnow = StartTime;




    }
}
