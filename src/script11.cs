/*
 * Builds the track ahead of the player one tile at a time. When this object first collides with an
 * object tagged terrain, it clones template objects found by name in the scene and places them at
 * fixed offsets from that tile. The static level, set by ChangeLevelScript, decides which road and
 * props are used. A random draw per tile picks the side each building or tomb takes and where
 * coins and pickups sit. The touched tile is then retagged so it spawns nothing again. Colliding
 * with an enemy loads the gameover scene, and coins are destroyed and counted in the static score.
 */
using System;
using UnityEngine;

[Serializable]
public class script11 : MonoBehaviour {
	/// <summary>
	/// Each flag starts true and is cleared after far tiles of its level: firstturn for level 1,
	/// firstturn3 for level 2 and firstturn2 for level 3. Static fields keep their values when
	/// Application.LoadLevel switches scenes, and no method here sets them back to true.
	/// </summary>
	public static bool firstturn = true;
	public static bool firstturn2 = true;
	public static bool firstturn3 = true;
	public GameObject terrain;
	public KeyCode keypad;
	/// <summary>
	/// Selects what OnCollisionEnter spawns. 0 gives Strada0 with buildings, coins and pickups; 1
	/// gives Strada Macabra with tombs; 2 gives Stradapsichedelica with Fungo1; 3 gives Strada Toon
	/// with Dadi. Any other value spawns nothing but still retags the tile.
	/// </summary>
	public static int level = 0;
	/// <summary>
	/// While true, each level-0 road tile is shifted 1.7 to the left, until far of them have been
	/// placed.
	/// </summary>
	public static bool ret = false;
	public static bool stopp = false;
	/// <summary>
	/// One counter is shared by ret and all three firstturn flags, so a count left over from one
	/// level carries into the next. With far 3, two counted level-0 tiles followed by a switch to
	/// level 1 clear firstturn after a single shifted tile.
	/// </summary>
	public static int numberleft = 0;
	public static bool transition = false;
	public static float leveltime = 10;
	public static float oldleveltime = 10;
	/// <summary>
	/// Rises by one per coin collision; being static, it is shared by every instance and kept
	/// across scene loads.
	/// </summary>
	public static int score = 0;
	public int uno = 1;
	/// <summary>
	/// Sets both how far ahead each road tile goes (7.8 * far, which is 23.4 at the default 3) and
	/// how many tiles each ret or firstturn phase lasts.
	/// </summary>
	public int far = 3;

	public virtual void Start() {
	}

	/// <summary>
	/// Handles three tags in turn. A terrain hit spawns one road tile plus level-specific props,
	/// each placed by copying the hit tile's position and then adding z, x and y offsets in
	/// separate steps. The tile is then retagged calpestato, which matches neither later check.
	/// Only one level branch runs per call, since nothing inside changes level.
	/// </summary>
	public virtual void OnCollisionEnter(Collision hit) {
		if (hit.gameObject.tag == "terrain") {
			if (level == 0) {
				float draw = UnityEngine.Random.value * 5;
				// GameObject.Find returns only active objects whose name matches exactly, and
				// clones get a "(Clone)" suffix, so every call finds the original template rather
				// than an earlier copy. Clones keep the template's tag, so a template tagged
				// terrain yields road tiles that trigger this method in turn.
				GameObject road = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Strada0"));
				// The clone has no parent, so this writes the tile's local coordinates as the
				// clone's world position; the two agree only when the tile's parent adds no
				// offset, rotation or scale.
				road.transform.localPosition = hit.transform.localPosition;
				// The chained assignments store the same vector three times, so the net effect is
				// one set. Each initializer reads localPosition as left by the previous statement,
				// so the offsets add up step by step; here z moves 7.8 * far ahead of the tile.
				road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)new Vector3(){
					x = road.transform.localPosition.x,
					y = road.transform.localPosition.y,
					z = road.transform.localPosition.z + 7.8f * far
				}));
				// With far 3, the third counted tile brings numberleft to 3, which clears ret and
				// resets the counter. That tile is still shifted, because the shift follows the
				// check inside the same block, so exactly far tiles move left.
				if (ret) {
					numberleft++;
					if (numberleft >= far) {
						ret = false;
						numberleft = 0;
					}
					road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)new Vector3(){
						x = road.transform.localPosition.x - 1.7f,
						y = road.transform.localPosition.y,
						z = road.transform.localPosition.z
					}));
				}
				// The spire, the flat building and Palazzi each start at the tile, are scaled 2
				// and move 46.8 ahead. That is six 7.8 steps, twice the road's offset at the
				// default far.
				GameObject spireBuilding = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("palazzoapunta"));
				spireBuilding.transform.localPosition = hit.transform.localPosition;
				spireBuilding.transform.localScale = new Vector3(2,2,2);
				spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)new Vector3(){
					x = spireBuilding.transform.localPosition.x,
					y = spireBuilding.transform.localPosition.y,
					z = spireBuilding.transform.localPosition.z + 46.8f
				}));
				// wholeDraw is 0 to 4: 0 and 1 put the spire on the left and the flat building on
				// the right; 2 to 4 swap them.
				int wholeDraw = (int)UnityEngine.Mathf.Floor(draw);
				// One draw decides all three sides. For example, draw 3.2 gives wholeDraw 3, spire
				// +18.6, flat building -13.6 and Palazzi -20; draw 1.0 gives spire -7, flat
				// building +12 and Palazzi +14. Random.value can return exactly 1, making draw 5,
				// which still takes the >= 2 branches.
				if (wholeDraw >= 2) {
					spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)new Vector3(){
						// At draw 2.0 the spire lands 15 right; with wholeDraw < 2 the left offset
						// runs from -4 to about -10.
						x = spireBuilding.transform.localPosition.x + (3 * draw + 9),
						y = spireBuilding.transform.localPosition.y,
						z = spireBuilding.transform.localPosition.z
					}));
				}
				if (wholeDraw < 2) {
					spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)new Vector3(){
						x = spireBuilding.transform.localPosition.x + (-3 * draw - 4),
						y = spireBuilding.transform.localPosition.y,
						z = spireBuilding.transform.localPosition.z
					}));
				}
				// Lifts the spire 6 above the tile. The flat building gets the same lift, while
				// the Palazzi block is lowered 3 instead.
				spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)(spireBuilding.transform.localPosition = (Vector3)new Vector3(){
					x = spireBuilding.transform.localPosition.x,
					y = spireBuilding.transform.localPosition.y + 6,
					z = spireBuilding.transform.localPosition.z
				}));
				GameObject flatBuilding = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("PalazzoPianic4d"));
				flatBuilding.transform.localPosition = hit.transform.localPosition;
				flatBuilding.transform.localScale = new Vector3(2,2,2);
				flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)new Vector3(){
					x = flatBuilding.transform.localPosition.x,
					y = flatBuilding.transform.localPosition.y,
					z = flatBuilding.transform.localPosition.z + 46.8f
				}));
				// The flat building takes whichever side the spire does not, with the same 3 *
				// draw spread: right 9 to 15, or left -10 to -19.
				if (wholeDraw < 2) {
					flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)new Vector3(){
						x = flatBuilding.transform.localPosition.x + (3 * draw + 9),
						y = flatBuilding.transform.localPosition.y,
						z = flatBuilding.transform.localPosition.z
					}));
				}
				if (wholeDraw >= 2) {
					flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)new Vector3(){
						x = flatBuilding.transform.localPosition.x + (-3 * draw - 4),
						y = flatBuilding.transform.localPosition.y,
						z = flatBuilding.transform.localPosition.z
					}));
				}
				flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)(flatBuilding.transform.localPosition = (Vector3)new Vector3(){
					x = flatBuilding.transform.localPosition.x,
					y = flatBuilding.transform.localPosition.y + 6,
					z = flatBuilding.transform.localPosition.z
				}));
				// Palazzi is placed in two stages: the z step here, then its x and y steps after
				// the coins. The coin code does not touch it, so the split does not change where
				// it ends up.
				GameObject buildings = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Palazzi"));
				buildings.transform.localPosition = hit.transform.localPosition;
				buildings.transform.localScale = new Vector3(2,2,2);
				buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)new Vector3(){
					x = buildings.transform.localPosition.x,
					y = buildings.transform.localPosition.y,
					z = buildings.transform.localPosition.z + 46.8f
				}));
				// Coins sit 31.2 ahead (four 7.8 steps), nearer than the buildings, and 0.5 above
				// the tile.
				GameObject coins = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("coins"));
				coins.transform.localPosition = hit.transform.localPosition;
				coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)new Vector3(){
					x = coins.transform.localPosition.x,
					y = coins.transform.localPosition.y,
					z = coins.transform.localPosition.z + 31.2f
				}));
				coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)new Vector3(){
					// Coin x runs from -1 to just under 9 across the draw range.
					x = coins.transform.localPosition.x + (2 * draw - 1),
					y = coins.transform.localPosition.y,
					z = coins.transform.localPosition.z
				}));
				coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)new Vector3(){
					x = coins.transform.localPosition.x,
					y = coins.transform.localPosition.y + 0.5f,
					z = coins.transform.localPosition.z
				}));
				// The "Palazzi" block is placed opposite the spire and uses a wider spread (5 *
				// draw) than the other buildings.
				if (wholeDraw < 2) {
					buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)new Vector3(){
						x = buildings.transform.localPosition.x + (5 * draw + 9),
						y = buildings.transform.localPosition.y,
						z = buildings.transform.localPosition.z
					}));
				}
				// Palazzi lands right 9 to 19 when wholeDraw < 2, otherwise left from -14 down to
				// -29 at draw 5.
				if (wholeDraw >= 2) {
					buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)new Vector3(){
						x = buildings.transform.localPosition.x + (-5 * draw - 4),
						y = buildings.transform.localPosition.y,
						z = buildings.transform.localPosition.z
					}));
				}
				// Drops Palazzi 3 below the tile, unlike the +6 lift given to the other two
				// buildings.
				buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)(buildings.transform.localPosition = (Vector3)new Vector3(){
					x = buildings.transform.localPosition.x,
					y = buildings.transform.localPosition.y - 3,
					z = buildings.transform.localPosition.z
				}));
				// Pickups appear only when wholeDraw is 3 or 4, about 40% of tiles.
				if (wholeDraw >= 3) {
					// random per oggetti
					float pickupDraw = 1 + UnityEngine.Random.value * 5;
					// pickupDraw lies from 1 to 6, and each branch takes a one-unit band: (1,2]
					// Toys, (2,3] Strega, (3,4] LSD, and above 5 the heart. A value in (4,5], or
					// exactly 1, matches no branch, so that tile gets no pickup. Each band is a
					// fifth of the range and this block runs on about 40% of tiles, so each pickup
					// appears on about 8% of level-0 tiles.
					if ((pickupDraw > 1)&&(pickupDraw <= 2)) {
						// Every pickup is placed the same way: 31.2 ahead, at x = 2 * pickupDraw -
						// 3, and 1 up. Each kind has its own pickupDraw band, so it also lands in
						// its own x band: Toys -1 to 1, Strega 1 to 3, LSD 3 to 5.
						GameObject toys = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Toys"));
						toys.transform.localPosition = hit.transform.localPosition;
						toys.transform.localPosition = (Vector3)(toys.transform.localPosition = (Vector3)(toys.transform.localPosition = (Vector3)new Vector3(){
							x = toys.transform.localPosition.x,
							y = toys.transform.localPosition.y,
							z = toys.transform.localPosition.z + 31.2f
						}));
						toys.transform.localPosition = (Vector3)(toys.transform.localPosition = (Vector3)(toys.transform.localPosition = (Vector3)new Vector3(){
							// At pickupDraw 1.5 the Toys pickup sits at x 0 relative to the tile.
							x = toys.transform.localPosition.x + (2 * pickupDraw - 3),
							y = toys.transform.localPosition.y,
							z = toys.transform.localPosition.z
						}));
						toys.transform.localPosition = (Vector3)(toys.transform.localPosition = (Vector3)(toys.transform.localPosition = (Vector3)new Vector3(){
							x = toys.transform.localPosition.x,
							y = toys.transform.localPosition.y + 1,
							z = toys.transform.localPosition.z
						}));
					}
					if ((pickupDraw > 2)&&(pickupDraw <= 3)) {
						GameObject strega = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Strega"));
						strega.transform.localPosition = hit.transform.localPosition;
						strega.transform.localPosition = (Vector3)(strega.transform.localPosition = (Vector3)(strega.transform.localPosition = (Vector3)new Vector3(){
							x = strega.transform.localPosition.x,
							y = strega.transform.localPosition.y,
							z = strega.transform.localPosition.z + 31.2f
						}));
						strega.transform.localPosition = (Vector3)(strega.transform.localPosition = (Vector3)(strega.transform.localPosition = (Vector3)new Vector3(){
							x = strega.transform.localPosition.x + (2 * pickupDraw - 3),
							y = strega.transform.localPosition.y,
							z = strega.transform.localPosition.z
						}));
						strega.transform.localPosition = (Vector3)(strega.transform.localPosition = (Vector3)(strega.transform.localPosition = (Vector3)new Vector3(){
							x = strega.transform.localPosition.x,
							y = strega.transform.localPosition.y + 1,
							z = strega.transform.localPosition.z
						}));
					}
					if ((pickupDraw > 3)&&(pickupDraw <= 4)) {
						GameObject lsd = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("LSD"));
						lsd.transform.localPosition = hit.transform.localPosition;
						lsd.transform.localPosition = (Vector3)(lsd.transform.localPosition = (Vector3)(lsd.transform.localPosition = (Vector3)new Vector3(){
							x = lsd.transform.localPosition.x,
							y = lsd.transform.localPosition.y,
							z = lsd.transform.localPosition.z + 31.2f
						}));
						lsd.transform.localPosition = (Vector3)(lsd.transform.localPosition = (Vector3)(lsd.transform.localPosition = (Vector3)new Vector3(){
							x = lsd.transform.localPosition.x + (2 * pickupDraw - 3),
							y = lsd.transform.localPosition.y,
							z = lsd.transform.localPosition.z
						}));
						lsd.transform.localPosition = (Vector3)(lsd.transform.localPosition = (Vector3)(lsd.transform.localPosition = (Vector3)new Vector3(){
							x = lsd.transform.localPosition.x,
							y = lsd.transform.localPosition.y + 1,
							z = lsd.transform.localPosition.z
						}));
					}
					// The heart has the same 2 * pickupDraw - 3 spread: it sits between 7 and 9 to
					// the right.
					if (pickupDraw > 5) {
						GameObject brokenHeart = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cuore spezzato"));
						brokenHeart.transform.localPosition = hit.transform.localPosition;
						brokenHeart.transform.localPosition = (Vector3)(brokenHeart.transform.localPosition = (Vector3)(brokenHeart.transform.localPosition = (Vector3)new Vector3(){
							x = brokenHeart.transform.localPosition.x,
							y = brokenHeart.transform.localPosition.y,
							z = brokenHeart.transform.localPosition.z + 31.2f
						}));
						brokenHeart.transform.localPosition = (Vector3)(brokenHeart.transform.localPosition = (Vector3)(brokenHeart.transform.localPosition = (Vector3)new Vector3(){
							x = brokenHeart.transform.localPosition.x + (2 * pickupDraw - 3),
							y = brokenHeart.transform.localPosition.y,
							z = brokenHeart.transform.localPosition.z
						}));
						brokenHeart.transform.localPosition = (Vector3)(brokenHeart.transform.localPosition = (Vector3)(brokenHeart.transform.localPosition = (Vector3)new Vector3(){
							x = brokenHeart.transform.localPosition.x,
							y = brokenHeart.transform.localPosition.y + 1,
							z = brokenHeart.transform.localPosition.z
						}));
					}
				}
			}
			// level 1
			if (level == 1) {
				// One draw sets both tombs, the zombie arm, the tentacle and the coins, so their
				// positions are linked. For example, draw 4.5 puts the tombs at +14 and -14, adds
				// the zombie arm, and places the tentacle at +6 and the coins at +4.
				float draw = UnityEngine.Random.value * 5;
				GameObject road = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Strada Macabra"));
				road.transform.localPosition = hit.transform.localPosition;
				// As in level 0, the road goes 7.8 * far ahead of the tile.
				road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)new Vector3(){
					x = road.transform.localPosition.x,
					y = road.transform.localPosition.y,
					z = road.transform.localPosition.z + 7.8f * far
				}));
				// firstturn starts true, so the first far level-1 tiles are each shifted 1.7 to
				// the right, opposite to the level-0 ret shift. It counts with the same shared
				// numberleft.
				if (firstturn) {
					numberleft++;
					if (numberleft >= far) {
						firstturn = false;
						numberleft = 0;
					}
					road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)new Vector3(){
						x = road.transform.localPosition.x + 1.7f,
						y = road.transform.localPosition.y,
						z = road.transform.localPosition.z
					}));
				}
				// qui finiamo strada smoothly
				// qui iniziamo gli oggetti solo nella strada
				// inizio strada macabra
				GameObject rightTomb = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("lapide3"));
				rightTomb.transform.localPosition = hit.transform.localPosition;
				rightTomb.transform.localPosition = (Vector3)(rightTomb.transform.localPosition = (Vector3)(rightTomb.transform.localPosition = (Vector3)new Vector3(){
					x = rightTomb.transform.localPosition.x,
					y = rightTomb.transform.localPosition.y,
					z = rightTomb.transform.localPosition.z + 46.8f
				}));
				rightTomb.transform.localPosition = (Vector3)(rightTomb.transform.localPosition = (Vector3)(rightTomb.transform.localPosition = (Vector3)new Vector3(){
					// Tombs stand 5 to 15 units either side of the road; both use the same draw,
					// so they mirror each other.
					x = rightTomb.transform.localPosition.x + (2 * draw + 5),
					y = rightTomb.transform.localPosition.y,
					z = rightTomb.transform.localPosition.z
				}));
				rightTomb.transform.localPosition = (Vector3)(rightTomb.transform.localPosition = (Vector3)(rightTomb.transform.localPosition = (Vector3)new Vector3(){
					x = rightTomb.transform.localPosition.x,
					y = rightTomb.transform.localPosition.y + 2.8f,
					z = rightTomb.transform.localPosition.z
				}));
				// A zombie arm appears on about 20% of tiles (draw > 4) and is sunk 6 units
				// below the tile.
				if (draw > 4) {
					GameObject zombieArm = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("bracciozombie"));
					zombieArm.transform.localPosition = hit.transform.localPosition;
					zombieArm.transform.localPosition = (Vector3)(zombieArm.transform.localPosition = (Vector3)(zombieArm.transform.localPosition = (Vector3)new Vector3(){
						x = zombieArm.transform.localPosition.x,
						y = zombieArm.transform.localPosition.y,
						z = zombieArm.transform.localPosition.z + 46.8f
					}));
					// Adds nothing to x, so the arm stays on the tile's x line, between the two
					// tombs.
					zombieArm.transform.localPosition = (Vector3)(zombieArm.transform.localPosition = (Vector3)(zombieArm.transform.localPosition = (Vector3)new Vector3(){
						x = zombieArm.transform.localPosition.x + 0,
						y = zombieArm.transform.localPosition.y,
						z = zombieArm.transform.localPosition.z
					}));
					zombieArm.transform.localPosition = (Vector3)(zombieArm.transform.localPosition = (Vector3)(zombieArm.transform.localPosition = (Vector3)new Vector3(){
						x = zombieArm.transform.localPosition.x,
						y = zombieArm.transform.localPosition.y - 6,
						z = zombieArm.transform.localPosition.z
					}));
				}
				GameObject leftTomb = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("lapide3"));
				leftTomb.transform.localPosition = hit.transform.localPosition;
				leftTomb.transform.localPosition = (Vector3)(leftTomb.transform.localPosition = (Vector3)(leftTomb.transform.localPosition = (Vector3)new Vector3(){
					x = leftTomb.transform.localPosition.x,
					y = leftTomb.transform.localPosition.y,
					z = leftTomb.transform.localPosition.z + 46.8f
				}));
				leftTomb.transform.localPosition = (Vector3)(leftTomb.transform.localPosition = (Vector3)(leftTomb.transform.localPosition = (Vector3)new Vector3(){
					x = leftTomb.transform.localPosition.x + (-2 * draw - 5),
					y = leftTomb.transform.localPosition.y,
					z = leftTomb.transform.localPosition.z
				}));
				leftTomb.transform.localPosition = (Vector3)(leftTomb.transform.localPosition = (Vector3)(leftTomb.transform.localPosition = (Vector3)new Vector3(){
					x = leftTomb.transform.localPosition.x,
					y = leftTomb.transform.localPosition.y + 2.8f,
					z = leftTomb.transform.localPosition.z
				}));
				// The tentacle goes 31.2 ahead, at x from -3 to 7 (2 * draw - 3), and 2.5 up.
				GameObject tentacle = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("tentacolo"));
				tentacle.transform.localPosition = hit.transform.localPosition;
				tentacle.transform.localPosition = (Vector3)(tentacle.transform.localPosition = (Vector3)(tentacle.transform.localPosition = (Vector3)new Vector3(){
					x = tentacle.transform.localPosition.x,
					y = tentacle.transform.localPosition.y,
					z = tentacle.transform.localPosition.z + 31.2f
				}));
				tentacle.transform.localPosition = (Vector3)(tentacle.transform.localPosition = (Vector3)(tentacle.transform.localPosition = (Vector3)new Vector3(){
					x = tentacle.transform.localPosition.x + (2 * draw - 3),
					y = tentacle.transform.localPosition.y,
					z = tentacle.transform.localPosition.z
				}));
				tentacle.transform.localPosition = (Vector3)(tentacle.transform.localPosition = (Vector3)(tentacle.transform.localPosition = (Vector3)new Vector3(){
					x = tentacle.transform.localPosition.x,
					y = tentacle.transform.localPosition.y + 2.5f,
					z = tentacle.transform.localPosition.z
				}));
				GameObject coins = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("coins"));
				coins.transform.localPosition = hit.transform.localPosition;
				coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)new Vector3(){
					x = coins.transform.localPosition.x,
					y = coins.transform.localPosition.y,
					z = coins.transform.localPosition.z + 31.2f
				}));
				// Level-1 coins use 4 * draw - 14, so they run from -14 to 6; at draw 3.5 they sit
				// at x 0.
				coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)new Vector3(){
					x = coins.transform.localPosition.x + (4 * draw - 14),
					y = coins.transform.localPosition.y,
					z = coins.transform.localPosition.z
				}));
				coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)(coins.transform.localPosition = (Vector3)new Vector3(){
					x = coins.transform.localPosition.x,
					y = coins.transform.localPosition.y + 0.5f,
					z = coins.transform.localPosition.z
				}));
			}
			// fine level 1
			// level 2
			if (level == 2) {
				// Level 2 places the Stradapsichedelica road and one Fungo1 per tile, using draw
				// only for the mushroom's x.
				float draw = UnityEngine.Random.value * 5;
				GameObject road = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Stradapsichedelica"));
				road.transform.localPosition = hit.transform.localPosition;
				road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)new Vector3(){
					x = road.transform.localPosition.x,
					y = road.transform.localPosition.y,
					z = road.transform.localPosition.z + 7.8f * far
				}));
				// firstturn3 still counts far tiles and clears itself, but no x shift follows, so
				// level-2 roads stay on the tile's x line. The count still advances the shared
				// numberleft.
				if (firstturn3) {
					numberleft++;
					if (numberleft >= far) {
						firstturn3 = false;
						numberleft = 0;
					}
				}
				// qui finiamo strada smoothly
				// qui iniziamo gli oggetti solo nella strada
				GameObject fungo = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Fungo1"));
				fungo.transform.localPosition = hit.transform.localPosition;
				fungo.transform.localPosition = (Vector3)(fungo.transform.localPosition = (Vector3)(fungo.transform.localPosition = (Vector3)new Vector3(){
					x = fungo.transform.localPosition.x,
					y = fungo.transform.localPosition.y,
					z = fungo.transform.localPosition.z + 31.2f
				}));
				// Fungo1 x runs from -3 to 7 by the same 2 * draw - 3 rule as the tentacle. The
				// next step adds 0 to y, leaving it at tile height.
				fungo.transform.localPosition = (Vector3)(fungo.transform.localPosition = (Vector3)(fungo.transform.localPosition = (Vector3)new Vector3(){
					x = fungo.transform.localPosition.x + (2 * draw - 3),
					y = fungo.transform.localPosition.y,
					z = fungo.transform.localPosition.z
				}));
				fungo.transform.localPosition = (Vector3)(fungo.transform.localPosition = (Vector3)(fungo.transform.localPosition = (Vector3)new Vector3(){
					x = fungo.transform.localPosition.x,
					y = fungo.transform.localPosition.y + 0,
					z = fungo.transform.localPosition.z
				}));
			}
			// level 3
			if (level == 3) {
				// Level 3 follows the level-2 pattern with Strada Toon and Dadi, but shifts its
				// first far roads right as level 1 does.
				float draw = UnityEngine.Random.value * 5;
				GameObject road = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Strada Toon"));
				road.transform.localPosition = hit.transform.localPosition;
				road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)new Vector3(){
					x = road.transform.localPosition.x,
					y = road.transform.localPosition.y,
					z = road.transform.localPosition.z + 7.8f * far
				}));
				// firstturn2 belongs to level 3, not level 2, and shares numberleft with the other
				// counters.
				if (firstturn2) {
					numberleft++;
					if (numberleft >= far) {
						firstturn2 = false;
						numberleft = 0;
					}
					road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)(road.transform.localPosition = (Vector3)new Vector3(){
						x = road.transform.localPosition.x + 1.7f,
						y = road.transform.localPosition.y,
						z = road.transform.localPosition.z
					}));
				}
				// qui finiamo strada smoothly
				// qui iniziamo gli oggetti solo nella strada
				GameObject dado = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Dadi"));
				dado.transform.localPosition = hit.transform.localPosition;
				dado.transform.localPosition = (Vector3)(dado.transform.localPosition = (Vector3)(dado.transform.localPosition = (Vector3)new Vector3(){
					x = dado.transform.localPosition.x,
					y = dado.transform.localPosition.y,
					z = dado.transform.localPosition.z + 31.2f
				}));
				// Dadi uses the same x rule; at draw 2.5 it sits 2 to the right of the tile.
				dado.transform.localPosition = (Vector3)(dado.transform.localPosition = (Vector3)(dado.transform.localPosition = (Vector3)new Vector3(){
					x = dado.transform.localPosition.x + (2 * draw - 3),
					y = dado.transform.localPosition.y,
					z = dado.transform.localPosition.z
				}));
				dado.transform.localPosition = (Vector3)(dado.transform.localPosition = (Vector3)(dado.transform.localPosition = (Vector3)new Vector3(){
					x = dado.transform.localPosition.x,
					y = dado.transform.localPosition.y + 0,
					z = dado.transform.localPosition.z
				}));
			}
			// fine level 3
			// Marks the tile as used so touching it again spawns nothing.
			hit.gameObject.tag = "calpestato";
		}
		// se ti pizzico finisci al game over
		if (hit.gameObject.tag == "enemy") {
			// The static fields above keep their values across this scene load.
			Application.LoadLevel("gameover");
		}
		// This check reads the tag after the terrain block; a terrain tile has just been retagged
		// calpestato, so one collision never both spawns and scores.
		if (hit.gameObject.tag == "coin") {
			UnityEngine.Object.Destroy(hit.gameObject);
			// Destroy takes effect at the end of the frame, so the score rises at once while the
			// coin object lasts for the rest of the frame.
			score++;
		}
	}

	/// <summary>
	/// Prints only for an object still tagged terrain when contact ends. A tile this script has
	/// already entered carries the calpestato tag by then.
	/// </summary>
	public virtual void OnCollisionExit(Collision hit) {
		if (hit.gameObject.tag == "terrain") {
			print("exit from " + hit.gameObject.tag);
		}
	}

	public virtual void Main() {
	}
}
