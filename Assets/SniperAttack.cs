/*
 * Makes a sniper fire at the object named Player on a 3-second cycle: during the first second of
 * each cycle it turns toward Player and spawns one SniperBullet and one Muzzle prefab, with
 * isBullet limiting it to one shot per cycle; nothing runs while Time.timeScale is 0.
 */
using UnityEngine;

public class SniperAttack : MonoBehaviour {
	public bool isAttack;
	GameObject muzzle;
	GameObject Soldier;
	GameObject bullet;
	public bool isBullet;
	public float attackTimer;
	public float creater;

	void Start () {
		attackTimer = 3.0f;
		creater = 60;
		isAttack = true;
		isBullet = false;

		bullet = (GameObject)Resources.Load ("_prefabs/SniperBullet", typeof(GameObject));
		muzzle = (GameObject)Resources.Load("_prefabs/Muzzle",typeof(GameObject));
	}

	void Update () {
		if (Time.timeScale != 0) {
			// Clearing isBullet here re-arms the single shot for the next cycle.
			if (attackTimer <= 0) {
				attackTimer = 3.0f;
				isBullet = false;
			}
			if (isAttack == true) {
				attackTimer -= Time.deltaTime;
				if (attackTimer <= 3.0f && attackTimer >= 2.0f) {
					creater = creater - 1;
					if (isBullet == false) {
						isBullet = true;
						transform.root.LookAt (GameObject.Find ("Player").transform.position);
						transform.LookAt (GameObject.Find ("Player").transform.position);
						Instantiate (bullet,transform.position, transform.rotation);
						Instantiate (muzzle,transform.position,this.transform.rotation);
					}
				}
			}
		}
	}

	public void AttackToggle(){
		isAttack = true;
	}

}
