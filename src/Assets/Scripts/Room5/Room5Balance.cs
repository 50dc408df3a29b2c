/*
 * Runs a two-ball balance puzzle that opens a bookcase. BallToBasket shows the matching ball,
 * removes it from the inventory and replays the balance animation. When the second ball arrives,
 * CameraBack runs half a second later and rewinds the camera. After another 0.75 seconds,
 * OpenBookcase rotates the bookcase and activates the hidden room and fax machine targets.
 * PauseBalanceAnim freezes the animation by setting its speed to zero, and BallToBasket restores
 * speed 1 before replaying it.
 */
using UnityEngine;

public class Room5Balance : CamManager {

	public GameObject basketLeft;
	public GameObject basketRight;
	public GameObject fulcrum;
	public GameObject mouseBall;
	public GameObject metalBall;
	/// <summary>
	/// Counts the balls placed; reaching exactly 2 starts the bookcase sequence.
	/// </summary>
	public int ballsAdded;
	public GameObject bookcase;
	public bool bookcaseOpen;
	
	public GameObject booksHitTarget;
	public GameObject hiddenRoomTarget;
	public GameObject faxMachineTarget;
	
	public GameObject balanceAnimObject;
	public bool mouseBallAdded;
	public bool floorBallAdded;
	
	void Start()
	{
		mouseBall.SetActive(false);
		metalBall.SetActive(false);	
		ballsAdded = 0;
		bookcaseOpen=false;
		hiddenRoomTarget.SetActive(false);
		faxMachineTarget.SetActive(false);
		mouseBallAdded=false;
		floorBallAdded=false;
	}

	void Update()
	{
	}	
	
	public void CameraBack(){
		
		// OpenBookcase waits 0.75 s, so the rotation follows the camera rewind started below.
		Invoke("OpenBookcase",0.75f);
		bookcaseOpen=true;
		booksHitTarget.SetActive(false);
		camTarget.SetActive(false);
		
		GameManager.instance.RewindCam();
		AudioController.Play("SlideBookcase");
	}
	
	
	public void OpenBookcase(){
		iTween.RotateBy(bookcase,iTween.Hash("y", 0.24f,"time",2.2f,"easetype","EaseOutQuad", "oncomplete", "BookcaseOpenComplete", "oncompletetarget", gameObject));
		hiddenRoomTarget.SetActive(true);
		faxMachineTarget.SetActive(true);
	}
	public void BookcaseOpenComplete(){
		
	}
	
	
	public void PauseBalanceAnim(){
		balanceAnimObject.animation["balanceanim"].speed=0;
	}
	
	
	public void BallToBasket(string ball){
		
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(ball == "mouseball"){
			mouseBall.SetActive(true);
			cam.flashUI.RemoveItem("mouseball");
			ballsAdded++;
			mouseBallAdded=true;
		}else{
			metalBall.SetActive(true);
			cam.flashUI.RemoveItem("metalball");	
			ballsAdded++;
			floorBallAdded=true;
		}
		
		AudioController.Play("BallToBalance");
		balanceAnimObject.animation["balanceanim"].speed=1;
		balanceAnimObject.animation.Play();
		
		
		if(ballsAdded==2){
			Invoke("CameraBack",0.5f);
		}
		
		
	}
	
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam(){
	}
	public override void ExitCam(){
	}
}
