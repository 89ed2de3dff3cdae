using UnityEngine;

/// <summary>
/// Spinning bullet that loses one life per entry into a target and disables itself at zero; player
/// hits push the player's rigidbody.
/// </summary>
public class Bullet7_Circle : MonoBehaviour {
	public bool Player_Fire;
	public bool Enemy_Fire;
	public float Bullet_Speed;
	public int Bullet_Life;
	private int bullet_LifeMax;
	private int Collider_Check;
	public GameObject Bullet_Obj;
	public int SpinSpeed;
	public float BulletBounce_Force = 150;
	// Use this for initialization
	void Start () {
		Collider_Check = 1;
		bullet_LifeMax = Bullet_Life;
	}

	void OnTriggerEnter(Collider other) {
		// Collider_Check blocks repeated hits until OnTriggerExit (or the removal below), so each
		// pass costs only one life.
		if( other.gameObject.tag == "Enemy" && Player_Fire == true && Collider_Check == 1){
			Bullet_Life = Bullet_Life -1;
			Collider_Check = 2;
		}
		if( other.gameObject.tag == "Now_Player" && Enemy_Fire == true && Collider_Check == 1){
			Bullet_Life = Bullet_Life -1;
			Collider_Check = 2;
			PC_Ctrl.PC_RB.AddForce(transform.forward * BulletBounce_Force );
		}
		// Checked after the decrement, so the hit that brings life to 0 disables the bullet and
		// restores its life and its hit guard (no exit comes once it is gone) for reuse.
		if( other.gameObject.tag == "Enemy" && Player_Fire == true && Bullet_Life <= 0){
			Bullet_Life = bullet_LifeMax;
			Collider_Check = 1;
			this.gameObject.SetActive (false);
		}
		if( other.gameObject.tag == "Now_Player" && Enemy_Fire == true && Bullet_Life <= 0){
			Bullet_Life = bullet_LifeMax;
			Collider_Check = 1;
			this.gameObject.SetActive (false);
			PC_Ctrl.PC_RB.AddForce(transform.forward * BulletBounce_Force );

		}
	}
	void OnTriggerExit(Collider other) {
		Collider_Check = 1;
	}
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * Bullet_Speed * Time.deltaTime);
		Bullet_Obj.transform.Rotate(Vector3.down * SpinSpeed * Time.deltaTime);
	}
}
