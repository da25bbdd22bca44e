/*
 * Spawns the road ahead whenever this object hits something tagged "terrain", and loads the
 * "gameover" scene when it hits something tagged "enemy". Each terrain hit clones scene objects
 * found by name and places them relative to the touched terrain. The static level picks which set
 * is cloned: street, buildings, coins and pickups for 0; tombstones and obstacles for 1; a
 * mushroom for 2; dice for 3. The static fields are shared by every instance and keep their values
 * across scene loads. They track how many street pieces still get a sideways shift at the start of
 * a level.
 */
using UnityEngine;

[System.Serializable]
public class script22 : MonoBehaviour {
	public GameObject terrain;

	public int uno = 1;
	/// <summary>
	/// Sets how far ahead each street piece goes (7.8 per unit, so 3 gives 23.4 on z). It is also
	/// how many pieces get the sideways shift before that level's flag clears.
	/// </summary>
	public int far = 3;
	public KeyCode keypad;
    /// <summary>
    /// Only the block whose number matches runs, so one terrain hit spawns one level's set.
    /// </summary>
    static public int level;
    /// <summary>
    /// While ret is true, level 0 street pieces are moved 1.7 to the left.
    /// </summary>
    static public bool ret, stopp;
    /// <summary>
    /// Level 1 uses firstturn, level 3 uses firstturn2 and level 2 uses firstturn3. Each starts
    /// true and is set false once numberleft reaches far, and nothing shown sets it back.
    /// </summary>
    static public bool firstturn = true;
	static public bool firstturn2 = true;
	static public bool firstturn3 = true;
	/// <summary>
	/// Shared by all levels' counting. It returns to 0 when it reaches far, so the next level
	/// starts counting from zero.
	/// </summary>
	static public int numberleft;
	static public bool transition;
	static public float leveltime = 10;
	static public float oldleveltime = 10;
	static public int score;
	
	void  Start (){
		
	}
	
	void  OnCollisionEnter ( Collision hit  ){
		
		
		if (hit.gameObject.tag == "terrain") {
			
			
			
			// Every spawn below copies hit.transform's position and then adds fixed offsets, so
			// pieces keep lining up with the terrain that was just touched.
			Transform x = hit.gameObject.transform;
			
			if (level == 0){
				// r lies in 0 to 5, and numero below is its floor, so numero is 0 to 4 except when
				// Random.value is exactly 1.
				float r =  Random.value*5;
				
				// The named scene object is the template. It must exist, or there is nothing to
				// clone.
				GameObject street = (GameObject)Instantiate(GameObject.Find("Strada0"));
				street.transform.localPosition = hit.transform.localPosition;
				street.transform.localPosition += new Vector3(0, 0, 7.8f*far);
				
				
				Debug.Break();
				
				if (ret){
					numberleft ++;
					
					// For example, with far 3 the shift is applied on three hits, and then ret is
					// cleared and the counter reset.
					if (numberleft >= far){
						ret = false;
						numberleft = 0;
						}
					street.transform.localPosition += new Vector3(-1.7f, 0, 0);
					
				}
				
				
				
				GameObject puntaleft = (GameObject)Instantiate(GameObject.Find("palazzoapunta"));
				puntaleft.transform.localPosition = hit.transform.localPosition;
				puntaleft.transform.localScale = new Vector3(2,2,2);
				puntaleft.transform.localPosition += new Vector3(0, 0, 46.8f);
				
				// For example, r = 3.4 gives numero 3. The left tower moves x by 3*3.4+9 = 19.2,
				// the right tower by -14.2 and the block of buildings by -21. For numero below 2
				// the signs swap, so the two towers always sit on opposite sides.
				int numero = (int) Mathf.Floor(r);
				if (numero >= 2){
					puntaleft.transform.localPosition += new Vector3(3*r+9, 0, 0);
					}
				if (numero <2){
					puntaleft.transform.localPosition += new Vector3(-3*r-4, 0, 0);
				}
				puntaleft.transform.localPosition += new Vector3(0, 6, 0);
				
				
				GameObject puntaright = (GameObject)Instantiate(GameObject.Find("PalazzoPianic4d"));
				puntaright.transform.localPosition = hit.transform.localPosition;
				puntaright.transform.localScale = new Vector3(2,2,2);
				puntaright.transform.localPosition += new Vector3(0, 0, 46.8f);
				
				
				
				if (numero <2){
					puntaright.transform.localPosition += new Vector3(3*r+9, 0, 0);
					}
				if (numero >=2){
					puntaright.transform.localPosition += new Vector3(-3*r-4, 0, 0);
				}
				puntaright.transform.localPosition += new Vector3(0, 6, 0);
				
				GameObject containerleft = (GameObject)Instantiate(GameObject.Find("Palazzi"));
				containerleft.transform.localPosition = hit.transform.localPosition;
				containerleft.transform.localScale = new Vector3(2,2,2);
				containerleft.transform.localPosition += new Vector3(0, 0, 46.8f);
				
				GameObject passcoins = (GameObject)Instantiate(GameObject.Find("coins"));
				passcoins.transform.localPosition = hit.transform.localPosition;
				passcoins.transform.localPosition += new Vector3(0, 0, 31.2f);
				passcoins.transform.localPosition += new Vector3(2*r-1, 0, 0);
				passcoins.transform.localPosition += new Vector3(0, .5f, 0);
				
				if (numero <2){
					containerleft.transform.localPosition += new Vector3(5*r+9, 0, 0);
					}
				if (numero >=2){
					containerleft.transform.localPosition += new Vector3(-5*r-4, 0, 0);
				}
				containerleft.transform.localPosition += new Vector3(0, -3, 0);
				
				
				
				// This needs r ≥ 3, that is Random.value ≥ 0.6, roughly 40% of terrain hits.
				if (numero >=3) {
					// i lies in 1 to 6, and the band it falls in picks which pickup is cloned. Its
					// x offset 2*i-3 grows with i, so Toys land between -1 and 1.
					float i = 1+Random.value*5;
					if (i>1 && i<=2) {
						GameObject toys = (GameObject)Instantiate(GameObject.Find("Toys"));
						toys.transform.localPosition = hit.transform.localPosition;
						toys.transform.localPosition += new Vector3(0, 0, 31.2f);
						toys.transform.localPosition += new Vector3(2*i-3, 0, 0);
						toys.transform.localPosition += new Vector3(0, 1, 0);
					}
					if (i>2 && i<=3) {
						GameObject strega = (GameObject)Instantiate(GameObject.Find("Strega"));
						strega.transform.localPosition = hit.transform.localPosition;
						strega.transform.localPosition += new Vector3(0, 0, 31.2f);
						strega.transform.localPosition += new Vector3(2*i-3, 0, 0);
						strega.transform.localPosition += new Vector3(0, 1, 0);
					}
					if (i>3 && i<=4) {
						GameObject lsd = (GameObject)Instantiate(GameObject.Find("LSD"));
						lsd.transform.localPosition = hit.transform.localPosition;
						lsd.transform.localPosition += new Vector3(0, 0, 31.2f);
						lsd.transform.localPosition += new Vector3(2*i-3, 0, 0);
						lsd.transform.localPosition += new Vector3(0, 1, 0);
					}
					if (i>5) {
						GameObject cspezzato = (GameObject)Instantiate(GameObject.Find("Cuore spezzato"));
						cspezzato.transform.localPosition = hit.transform.localPosition;
						cspezzato.transform.localPosition += new Vector3(0, 0, 31.2f);
						cspezzato.transform.localPosition += new Vector3(2*i-3, 0, 0);
						cspezzato.transform.localPosition += new Vector3(0, 1, 0);
					}
				}
				
			}
			
			if (level == 1){
				float r =  Random.value*5;
				
				
				
				
				GameObject street = (GameObject)Instantiate(GameObject.Find("Strada Macabra"));
				street.transform.localPosition = hit.transform.localPosition;
				street.transform.localPosition += new Vector3(0, 0, 7.8f*far);
				
				// This works like level 0's shift but moves pieces 1.7 to the right, and it is
				// gated by firstturn instead of ret.
				if(firstturn){
					numberleft ++;
					
					if (numberleft >= far){
						firstturn = false;
						numberleft = 0;
						}
					street.transform.localPosition += new Vector3(1.7f, 0, 0);
					
				}
				
				GameObject contLeft = (GameObject)Instantiate(GameObject.Find("lapide3"));
				contLeft.transform.localPosition = hit.transform.localPosition;
				contLeft.transform.localPosition += new Vector3(0, 0, 46.8f);
				contLeft.transform.localPosition += new Vector3(2*r+5, 0, 0);
				contLeft.transform.localPosition += new Vector3(0, 2.8f, 0);
				
				// This clones the zombie arm on about one hit in five and keeps it centred on x, 6
				// below the terrain.
				if (r>4){
				GameObject contLeft2 = (GameObject)Instantiate(GameObject.Find("bracciozombie"));
				contLeft2.transform.localPosition = hit.transform.localPosition;
				contLeft2.transform.localPosition += new Vector3(0, 0, 46.8f);
				contLeft2.transform.localPosition += new Vector3(0, 0, 0);
				contLeft2.transform.localPosition += new Vector3(0, -6, 0);
				}
				
				GameObject contRight = (GameObject)Instantiate(GameObject.Find("lapide3"));
				contRight.transform.localPosition = hit.transform.localPosition;
				contRight.transform.localPosition += new Vector3(0, 0, 46.8f);
				// This mirrors the left tombstone, so with r = 2 the two sit at x +9 and -9.
				contRight.transform.localPosition += new Vector3(-2*r-5, 0, 0);
				contRight.transform.localPosition += new Vector3(0, 2.8f, 0);
				
				GameObject obstacleRight = (GameObject)Instantiate(GameObject.Find("tentacolo"));
				obstacleRight.transform.localPosition = hit.transform.localPosition;
				obstacleRight.transform.localPosition += new Vector3(0, 0, 31.2f);
				obstacleRight.transform.localPosition += new Vector3(2*r-3, 0, 0);
				obstacleRight.transform.localPosition += new Vector3(0, 2.5f, 0);
				
				GameObject passcoins2 = (GameObject)Instantiate(GameObject.Find("coins"));
				passcoins2.transform.localPosition = hit.transform.localPosition;
				passcoins2.transform.localPosition += new Vector3(0, 0, 31.2f);
				// Coins here span x -14 to 6 as r goes from 0 to 5.
				passcoins2.transform.localPosition += new Vector3(4*r-14, 0, 0);
				passcoins2.transform.localPosition += new Vector3(0, .5f, 0);
				}
				
				if (level == 2) {
					float r =  Random.value*5;
					
					
					
					
					GameObject street = (GameObject)Instantiate(GameObject.Find("Stradapsichedelica"));
					street.transform.localPosition = hit.transform.localPosition;
					street.transform.localPosition += new Vector3(0, 0, 7.8f*far);
					
					if(firstturn3){
						numberleft ++;
						
						if (numberleft >= far){
							firstturn3 = false;
							numberleft = 0;
							}
					}
					
					GameObject fungo = (GameObject)Instantiate(GameObject.Find("Fungo1"));
					fungo.transform.localPosition = hit.transform.localPosition;
					fungo.transform.localPosition += new Vector3(0, 0, 31.2f);
					fungo.transform.localPosition += new Vector3(2*r-3, 0, 0);
					fungo.transform.localPosition += new Vector3(0, 0, 0);
				}
				
				
				if (level == 3) {
					float r =  Random.value*5;
					
					
					
					
					GameObject street = (GameObject)Instantiate(GameObject.Find("Strada Toon"));
					street.transform.localPosition = hit.transform.localPosition;
					street.transform.localPosition += new Vector3(0, 0, 7.8f*far);
					
					// Level 3 shifts right like level 1, but it counts through firstturn2.
					if(firstturn2){
						numberleft ++;
						
						if (numberleft >= far){
							firstturn2 = false;
							numberleft = 0;
							}
						street.transform.localPosition += new Vector3(1.7f, 0, 0);
						
					}
					
					GameObject objet = (GameObject)Instantiate(GameObject.Find("Dadi"));
					objet.transform.localPosition = hit.transform.localPosition;
					objet.transform.localPosition += new Vector3(0, 0, 31.2f);
					objet.transform.localPosition += new Vector3(2*r-3, 0, 0);
					objet.transform.localPosition += new Vector3(0, 0, 0);
				}
				
		}
		
		// This is checked separately from terrain, so any collision with an enemy-tagged object
		// ends the run.
		if (hit.gameObject.tag == "enemy") {
	
				Application.LoadLevel ("gameover");
		}
		
	}
	
	/// <summary>
	/// Leaving terrain only logs the tag and spawns nothing.
	/// </summary>
	void  OnCollisionExit ( Collision hit  ){
		if (hit.gameObject.tag == "terrain") {
			
			print("exit from " + hit.gameObject.tag);
			
		}
		
	}
    public void Main() {}
}
