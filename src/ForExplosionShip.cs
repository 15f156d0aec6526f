/*
 * Handles a 'Roket'-tagged trigger hitting the ship. It clones two short flashes at the rocket's
 * position, updates the shared static state in All to register the damage, and destroys the rocket
 * last.
 */
using UnityEngine;

[System.Serializable]
public class ForExplosionShip : MonoBehaviour {
	
	public GameObject Rocet_Light ;
	public GameObject RocetBeckLigtEhplosion ;
	
	
	public GameObject Rocet_Light02 ;
	public GameObject RocetBigBeckLigtExplosion ;
	
	
	
	
    void OnTriggerEnter2D(Collider2D coll){
		
		if (coll.gameObject.tag == "Roket" )
			
		{

			float X; X = coll.transform.position.x;
			float Y; Y = coll.transform.position.y;
			
			RocetBeckLigtEhplosion = Instantiate(Rocet_Light, new Vector3(X,Y, 0), transform.rotation);
			RocetBeckLigtEhplosion.name = "RocetBeckLigtEhplosion";
			RocetBeckLigtEhplosion.transform.localScale = RocetBeckLigtEhplosion.transform.localScale +  new Vector3(1.5f, 1.5f, 0);
			
			
			Destroy (RocetBeckLigtEhplosion, 0.15f);
			

			RocetBigBeckLigtExplosion = Instantiate(Rocet_Light02, new Vector3 (X, Y, 0), transform.rotation);
			RocetBigBeckLigtExplosion.name = "RocetBigBeckLigtExplosion";
			// The scale grows by 1 here, against 1.5 on the small flash. The 0.8 alpha below
			// applies only to this clone's material instance.
			RocetBigBeckLigtExplosion.transform.localScale = RocetBigBeckLigtExplosion.transform.localScale +  new Vector3(1, 1, 0);
			
			float dark = 0.8f;	
			Color color_light = RocetBigBeckLigtExplosion.renderer.material.color;
			color_light.a = dark;
			RocetBigBeckLigtExplosion.renderer.material.color = color_light;
			Destroy (RocetBigBeckLigtExplosion, 0.3f);	
			
			

			
			All.ShipVechicle = 0;
			All.ShipDamageFlag = 1;
			// One life is taken per rocket, and no lower bound is checked here.
			All.ShipLife--;
			All.RoundStartFlag = 3;
			
			
			Destroy (coll.gameObject);
		}
		
	}	
	
}
