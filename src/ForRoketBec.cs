/*
 * Drives a rocket rising through the water. Start clones the air, rocket picture and light effects
 * as children at z 1. Then Update runs on each unpaused frame while RoketExplosionFlag is 0: it
 * raises the object with growing speed, blinks the light, and holds it at y 1.57 for 200 frames
 * before destroying it.
 */
using UnityEngine;

[System.Serializable]
public class ForRoketBec : MonoBehaviour {

	public GameObject Roketpic ;
    public GameObject Roketpic1 ;

    public GameObject Rocet_Air ;
    public GameObject Rocet_Air1 ;

	public float RoketStartVertikalSpeed ;
	public float RoketZamedlenye ;
	public float RoketRelativeVertikalSpeed ;
    public int SurfaceFlag;

    public int RoketLightFlag;
    public GameObject Roket_Light;
	public int RoketExplosionFlag;
	public GameObject Destroyer01;
	
	public int RoketLifeTime;
	
	public void Start () {
		
        // RoketRelativeVertikalSpeed acts as the speed cap, and both inspector values are replaced
        // here.
        RoketStartVertikalSpeed = 0.005f;
        RoketRelativeVertikalSpeed = 0.4f; 
	
	//Разбрасывание блёсок по воде
	Rocet_Air1 = Instantiate(Rocet_Air , transform.position, transform.rotation);
	Rocet_Air1.transform.position = new Vector3(Rocet_Air1.transform.position.x, Rocet_Air1.transform.position.y, 1);
    Rocet_Air1.name = "Rocet_Air1";   
    Rocet_Air1.transform.Rotate(90, 0, 0, Space.World); //Сдвиг повернул
    Rocet_Air1.transform.parent = gameObject.transform;

	//Разбрасывание ракеты по воде
	Roketpic1 = Instantiate(Roketpic , transform.position, transform.rotation);
	Roketpic1.transform.position = new Vector3(Roketpic1.transform.position.x, Roketpic1.transform.position.y, 1);
    Roketpic1.name = "Roketpic1";   
    Roketpic1.transform.parent = gameObject.transform;
	
	
	// From here on the field refers to the clone, which Update moves to make the light blink.
	Roket_Light = Instantiate(Roket_Light , transform.position, transform.rotation);
		Roket_Light.transform.position = new Vector3(Roket_Light.transform.position.x, Roket_Light.transform.position.y, 1);
	Roket_Light.name = "Roket_Light";   
	Roket_Light.transform.parent = gameObject.transform;
}


    public void Update () {
		
		
		
		if (RoketExplosionFlag == 0 && MenuBottomActivate.RoundPause == 0)
		{
	        
			
			RoketLightFlag ++;
	        // RoketZamedlenye is reset at the end of each frame to 15% of the speed, so from the
	        // second frame the speed grows 15% per frame: 0.005, 0.00575, 0.0066, and so on,
	        // reaching the 0.4 cap after about 32 frames.
	        RoketStartVertikalSpeed = RoketStartVertikalSpeed + RoketZamedlenye;

	        if (RoketStartVertikalSpeed > RoketRelativeVertikalSpeed ) RoketStartVertikalSpeed = RoketRelativeVertikalSpeed;
	        

			if (SurfaceFlag == 0)
	        {
				
				gameObject.transform.Translate (0, RoketStartVertikalSpeed* Time.deltaTime, 0);
	 			Roketpic1.transform.Rotate(0, 0, Time.deltaTime * -10, Space.World);
			
	        }
	        
	       
	        
	        
			//Эффект мигания включается и включение и выключение света
			if (RoketLightFlag == 40)
	        {
				// The blink is counted in frames, not time: z goes to -1 at frame 40 and to 4 at
				// frame 80, and then the cycle restarts.
				Roket_Light.transform.position = new Vector3(Roket_Light.transform.position.x, Roket_Light.transform.position.y, -1);
			}
	      
	      	if (RoketLightFlag == 80)
	        {
				Roket_Light.transform.position = new Vector3(Roket_Light.transform.position.x, Roket_Light.transform.position.y, 4);
				RoketLightFlag = 0;
			}
	      	
	      
	        
	       //Приостановка после котанья какую - то секунду
	        if (gameObject.transform.position.y > 1.57f )SurfaceFlag = 1;
	        if (SurfaceFlag == 1) 
	        {
				 gameObject.transform.position = new Vector3(gameObject.transform.position.x, 1.57f, gameObject.transform.position.z);
	           // y is clamped to 1.57 every frame and the lifetime counts frames. It lands on
	           // exactly 200 because it only ever rises by one.
	           RoketLifeTime ++;
	        }
	       
	        if (RoketLifeTime == 200)
	        {
	            SurfaceFlag = 0;
				Destroy (gameObject);
	        }
			


			//Замедление скорости сначала равной 0
	        RoketZamedlenye = RoketStartVertikalSpeed * 0.15f;

		}  
    }
}
