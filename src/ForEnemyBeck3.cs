/*
 * Handles a 'dno'-tagged trigger touching this enemy part, working against the EnemyTrese found on
 * this object or a parent. Every hit clones short flashes and an oil overlay at the hit point,
 * removes the hitting object and lowers EnemyHeals by one. When health lands on zero, extra
 * flashes and two boat explosions appear just below this object, mirrored through x scale offsets
 * when PovorotFlag is 2. Each hit finishes by setting the static BombEmpty.ExplosionFlag.
 */
using UnityEngine;

[System.Serializable]
public class ForEnemyBeck3 : MonoBehaviour {

	/// <summary>
	/// The templates are Bomb_Light, Bomb_Light02, Oil, ExplosionBoat and ExplosionBoat0. The other
	/// GameObject fields are overwritten with the latest clone on every hit.
	/// </summary>
	public GameObject Bomb_Light ;
	public GameObject BeckLigtEhplosion ;
	public GameObject BeckLigtEhplosion2 ;
	public GameObject BeckLigtEhplosion3 ;
	public GameObject Bomb_Light02 ;
	public GameObject BigBeckLigtExplosion ;
	public GameObject BigBeckLigtExplosion2 ;
	public GameObject Oil ;
	public GameObject OilEcran ;
	public GameObject ExplosionBoat ;
	public GameObject ExplosionBoat1 ;
	public GameObject ExplosionBoat0 ;
	public GameObject ExplosionBoat01 ;



	void OnTriggerEnter2D(Collider2D coll2){ 	
		
		
		if (coll2.gameObject.tag == "dno" )
			
		{
			
			// The hit position is read from the hitting object before it is destroyed. The death
			// explosions later use this object's own position.
			float X; X = coll2.transform.position.x;
			float Y; Y = coll2.transform.position.y;
			
			BeckLigtEhplosion = Instantiate(Bomb_Light, new Vector3(X,Y, 0), transform.rotation);
			BeckLigtEhplosion.name = "BeckLigtEhplosion";
			BeckLigtEhplosion.transform.localScale = BeckLigtEhplosion.transform.localScale +  new Vector3(1.5f, 1.5f, 0);
			Destroy (BeckLigtEhplosion, 0.15f);
			
			BigBeckLigtExplosion = Instantiate(Bomb_Light02, new Vector3 (X, Y, 0), transform.rotation);
			BigBeckLigtExplosion.name = "BigBeckLigtExplosion";
			BigBeckLigtExplosion.transform.localScale = BigBeckLigtExplosion.transform.localScale +  new Vector3(1.5f, 1.5f, 0);
			
			float dark = 0.8f;	
			// Renderer.material gives this clone its own material instance, so the 0.8 alpha dims
			// only this flash.
			Color color_light = BigBeckLigtExplosion.renderer.material.color;
			color_light.a = dark;
			BigBeckLigtExplosion.renderer.material.color = color_light;
			Destroy (BigBeckLigtExplosion, 0.3f);	
			
			OilEcran = Instantiate(Oil, new Vector3 (X, Y, 0), transform.rotation);
			OilEcran.name = "OilEcran";
			// Because it has no timer and a parent, the oil clone stays attached until this object
			// is destroyed.
			OilEcran.transform.parent = gameObject.transform;
			
			Destroy (coll2.gameObject);
			
			gameObject.GetComponentInParent<EnemyTrese>().EnemyHeals = gameObject.GetComponentInParent<EnemyTrese>().EnemyHeals - 1;
			
			
			
			// The death effects fire only on the hit that leaves health at exactly zero.
			if (gameObject.GetComponentInParent<EnemyTrese>().EnemyHeals == 0) {
				
				
				
				
				
				
				float x; x =  gameObject.transform.position.x;
				float y;  y =  gameObject.transform.position.y;
				
				
				BeckLigtEhplosion2 = Instantiate(Bomb_Light, new Vector3 (X, Y, 0), transform.rotation);
				BeckLigtEhplosion2.name = "BeckLigtEhplosion2";
				BeckLigtEhplosion2.transform.localScale = BeckLigtEhplosion2.transform.localScale +  new Vector3(1.5f, 1.5f, 0);
				
				
				Destroy (BeckLigtEhplosion2, 0.5f);
				
				BeckLigtEhplosion3 = Instantiate(Bomb_Light, new Vector3 (X-0.2f, Y - 0.2f, 0), transform.rotation);
				BeckLigtEhplosion3.name = "BeckLigtEhplosion3";
				BeckLigtEhplosion3.transform.localScale = BeckLigtEhplosion3.transform.localScale +  new Vector3(1, 1, 0);
				Destroy (BeckLigtEhplosion3, 0.5f);
				
				BigBeckLigtExplosion2 = Instantiate(Bomb_Light02, new Vector3 (X, Y, 0), transform.rotation);
				BigBeckLigtExplosion2.name = "BigBeckLigtExplosion2";
				BigBeckLigtExplosion2.transform.localScale = BigBeckLigtExplosion2.transform.localScale +  new Vector3(1.5f, 1.5f, 0);
				
				color_light = BigBeckLigtExplosion2.renderer.material.color;
				color_light.a = dark;
				BigBeckLigtExplosion2.renderer.material.color = color_light;
				Destroy (BigBeckLigtExplosion2, 0.1f);
				
				
				ExplosionBoat01 = Instantiate (ExplosionBoat0, new Vector3 (x, y - 0.25f, 0), transform.rotation);
				ExplosionBoat01.name = "ExplosionBoat01";
				if (gameObject.GetComponentInParent<EnemyTrese>().PovorotFlag == 2) ExplosionBoat01.transform.localScale = ExplosionBoat01.transform.localScale + new Vector3(-2, 0, 0);
				Destroy (ExplosionBoat01, 0.1f);
				
				ExplosionBoat1 = Instantiate (ExplosionBoat, new Vector3 (x, y - 0.25f, 0), transform.rotation);
				ExplosionBoat1.name = "ExplosionBoat1";
				// This explosion uses -2.1, while the one above uses -2: an x scale of 1.05
				// becomes -1.05, and one of 1 becomes -1.
				if (gameObject.GetComponentInParent<EnemyTrese>().PovorotFlag == 2) ExplosionBoat1.transform.localScale = ExplosionBoat1.transform.localScale + new Vector3(-2.1f, 0, 0);
				Destroy (ExplosionBoat1, 1);
				
			}
			
			
			// Set on every 'dno' hit, whether the enemy died or not.
			BombEmpty.ExplosionFlag = 1;
		}
		
	}
}
