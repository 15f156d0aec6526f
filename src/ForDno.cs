/*
 * When a 2D trigger meets an object tagged "dno", this spawns two short-lived flash objects at
 * that object's position and destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class ForDno : MonoBehaviour
{
  
    public GameObject Bomb_Light;
    public GameObject BeckLigtEhplosion;
    public GameObject Bomb_Light02;
    public GameObject BigBeckLigtExplosion;
    
    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        if ((coll.gameObject.tag == "dno"))
        {
            float ForDnoX = 0;
            float ForDnoY = 0;
            ForDnoX = coll.transform.position.x;
            ForDnoY = coll.transform.position.y;
            // Both flashes sit at z=0 and are enlarged by adding to their scale. A scale of 1
            // becomes 2.5 here and 2 for the second flash.
            BeckLigtEhplosion = UnityEngine.Object.Instantiate(Bomb_Light, new Vector3(ForDnoX, ForDnoY, 0), this.transform.rotation);
            BeckLigtEhplosion.name = "BeckLigtEhplosion";
            BeckLigtEhplosion.transform.localScale = (BeckLigtEhplosion.transform.localScale + new Vector3(1.5f, 1.5f, 0));
            UnityEngine.Object.Destroy(BeckLigtEhplosion, 0.15f);
            BigBeckLigtExplosion = UnityEngine.Object.Instantiate(Bomb_Light02, new Vector3(ForDnoX, ForDnoY, 0), this.transform.rotation);
            BigBeckLigtExplosion.name = "BigBeckLigtExplosion";
            BigBeckLigtExplosion.transform.localScale = (BigBeckLigtExplosion.transform.localScale + new Vector3(1, 1, 0));
            // Keep the material's RGB but set alpha to 0.8, so the larger flash is partly
            // transparent. It lasts 0.3 s, against 0.15 s for the first flash.
            BigBeckLigtExplosion.renderer.material.color = new Color(BigBeckLigtExplosion.renderer.material.color.r, BigBeckLigtExplosion.renderer.material.color.g, BigBeckLigtExplosion.renderer.material.color.b, 0.8f);
            UnityEngine.Object.Destroy(BigBeckLigtExplosion, 0.3f);
            UnityEngine.Object.Destroy(coll.gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
