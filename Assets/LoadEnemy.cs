/*
 * Spawns the enemies, asteroids, power-ups, bosses and level-end object of a level from prefabs
 * assigned in the Inspector, with each public method creating one fixed group at set or random
 * world positions. Nothing here decides when a wave appears: callers outside this component invoke
 * the methods, and this component only instantiates. The four boss methods use per-boss flags in
 * PlayerPrefs, which Start clears, so each boss can spawn at most once after this component
 * starts. The temp fields keep a reference only to the last object a call spawned.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class LoadEnemy : MonoBehaviour {
    /// <summary>
    /// Prefabs are set in the Inspector, and each one must be assigned before its method runs,
    /// because Instantiate throws on a null original.
    /// </summary>
    public Transform asteroid1;
    public Transform asteroid2;
    public Transform asteroid3;
    
    public Transform e1Ship1;
    public Transform e1Ship2;
    public Transform e1Ship3;
    public Transform e1Ship4;
    
    public Transform e2Ship1;
    public Transform e2Ship2;
    public Transform e2Ship3;
    
    public Transform e3Ship1;
    public Transform e3Ship2;
    public Transform e3Ship3;
    
    public Transform powerUp1;
    public Transform powerUp2;
    public Transform powerUp3;
    
    public Transform boss1;
    public Transform boss2;
    public Transform boss3;
    public Transform boss4;
    /// <summary>
    /// Each of these holds only the most recent clone, because every Instantiate overwrites the
    /// previous value. After a five-ship wave only the fifth clone is referenced here, while the
    /// earlier clones stay in the scene.
    /// </summary>
    public Transform tempBullet;
    public Transform tempShip;
    public Transform tempPowerUp;
    public Transform tempBoss;
    
    public Transform tempLevelEnd;
    public Transform levelEndPrefab;
    
    /// <summary>
    /// Clears all four boss flags. PlayerPrefs keeps values across runs, so without this reset a
    /// boss spawned in an earlier session would leave its flag at 1, and its load method would then
    /// do nothing.
    /// </summary>
    public void Start () {
    PlayerPrefs.SetInt("boss1Loaded", 0);
    PlayerPrefs.SetInt("boss2Loaded", 0);
    PlayerPrefs.SetInt("boss3Loaded", 0);
    PlayerPrefs.SetInt("boss4Loaded", 0);
    }
    /// <summary>
    /// Spawns boss1 at (-10, 20, 0) only while boss1Loaded is 0, then sets the flag to 1. Repeated
    /// calls in the same run therefore create a single boss until Start clears the flag again.
    /// </summary>
    public void loadBoss1(){
        if(PlayerPrefs.GetInt("boss1Loaded") == 0){
    tempBoss = (Transform)Instantiate(boss1, new Vector3(-10, 20, 0), Quaternion.identity);
    PlayerPrefs.SetInt("boss1Loaded", 1);
        }
    }
    /// <summary>
    /// Uses the same once-only guard as loadBoss1 with its own flag; boss2 and boss3 both appear at
    /// (-17, 20, 0).
    /// </summary>
    public void loadBoss2(){
        if(PlayerPrefs.GetInt("boss2Loaded") == 0){
    tempBoss = (Transform)Instantiate(boss2, new Vector3(-17, 20, 0), Quaternion.identity);
    PlayerPrefs.SetInt("boss2Loaded", 1);
        }
    }
    public void loadBoss3(){
        if(PlayerPrefs.GetInt("boss3Loaded") == 0){
    tempBoss = (Transform)Instantiate(boss3, new Vector3(-17, 20, 0), Quaternion.identity);
    PlayerPrefs.SetInt("boss3Loaded", 1);
        }
    }
    public void loadBoss4(){
        if(PlayerPrefs.GetInt("boss4Loaded") == 0){
    // boss4 spawns centred at (0, 70, 0), far higher than the other bosses.
    tempBoss = (Transform)Instantiate(boss4, new Vector3(0, 70, 0), Quaternion.identity);
    PlayerPrefs.SetInt("boss4Loaded", 1);
        }
    }
    /// <summary>
    /// Drops two asteroid1 clones at random spots. Unity's integer Random.Range excludes its upper
    /// bound, so x is one of -6..5 and y one of 50..79; draws of -6 and 79, for example, give (-6,
    /// 79, 0). The two draws are independent, so the asteroids may land on the same spot.
    /// </summary>
    public void AsteroidWave1 () {
        tempShip = (Transform)Instantiate(asteroid1, new Vector3(Random.Range(-6, 6), Random.Range(50, 80), 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(asteroid1, new Vector3(Random.Range(-6, 6), Random.Range(50, 80), 0), Quaternion.identity);
    }
    
    //------------------
    
    public void AsteroidWave2 () {
        // Uses the same random placement as AsteroidWave1, with asteroid2.
        tempShip = (Transform)Instantiate(asteroid2, new Vector3(Random.Range(-6, 6), Random.Range(50, 80), 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(asteroid2, new Vector3(Random.Range(-6, 6), Random.Range(50, 80), 0), Quaternion.identity);
    }
    
    //------------------
    public void AsteroidWave3 () {
        // Uses the same random placement as AsteroidWave1, with asteroid3.
        tempShip = (Transform)Instantiate(asteroid3, new Vector3(Random.Range(-6, 6), Random.Range(50, 80), 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(asteroid3, new Vector3(Random.Range(-6, 6), Random.Range(50, 80), 0), Quaternion.identity);
    }
    
    /// <summary>
    /// Places five e1Ship1 clones from x = -6 to 6 in steps of 3, with y alternating 50, 52, 50,
    /// 52, 50, so the inner two sit slightly higher.
    /// </summary>
    public void E1wave1 () {
        tempShip = (Transform)Instantiate(e1Ship1, new Vector3(-6, 50, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e1Ship1, new Vector3(-3, 52, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e1Ship1, new Vector3(0, 50, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e1Ship1, new Vector3(3, 52, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e1Ship1, new Vector3(6, 50, 0), Quaternion.identity);
    }

//---------------------------WAVE-2------------------------//
    public void E1wave2 () {
        // Places five e1Ship2 clones at x -5, -2.5, 0, 2.5 and 5, with y alternating 50 and 55.
        // The clones are stored in tempBullet rather than tempShip; only the holding field
        // differs, and the spawn itself is the same.
        tempBullet = (Transform)Instantiate(e1Ship2, new Vector3(-5, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship2, new Vector3(-2.5f, 55, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship2, new Vector3(0, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship2, new Vector3(2.5f, 55, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship2, new Vector3(5, 50, 0), Quaternion.identity);
    }
    
    //---------------------------WAVE-3------------------------//
    public void E1wave3 () {
        // Places five e1Ship3 clones in a flat line at y = 50, with x from -6 to 6 in steps of 3.
        tempBullet = (Transform)Instantiate(e1Ship3, new Vector3(-6, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship3, new Vector3(-3, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship3, new Vector3(0, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship3, new Vector3(3, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship3, new Vector3(6, 50, 0), Quaternion.identity);
    }
    
    //---------------------------WAVE-4------------------------//
    public void E1wave4 () {
        // Places four e1Ship4 clones: the outer pair at x = ±5, y = 54 and the inner pair at x =
        // ±2.5, y = 50, leaving no ship at x = 0.
        tempBullet = (Transform)Instantiate(e1Ship4, new Vector3(-5, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship4, new Vector3(-2.5f, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship4, new Vector3(5, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e1Ship4, new Vector3(2.5f, 50, 0), Quaternion.identity);
    }
    
//---------ENEMY 2-------------//
    public void E2wave1 () {
        // Places seven e2Ship1 clones. The columns at x = ±3 each get two ships, at y 52 and 56,
        // and single ships sit at x = -6, 0 and 6, with the centre one lowest at y = 48.
        tempShip = (Transform)Instantiate(e2Ship1, new Vector3(-6, 50, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e2Ship1, new Vector3(-3, 52, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e2Ship1, new Vector3(-3, 56, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e2Ship1, new Vector3(0, 48, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e2Ship1, new Vector3(3, 52, 0), Quaternion.identity);
    	
        tempShip = (Transform)Instantiate(e2Ship1, new Vector3(3, 56, 0), Quaternion.identity);
    	
        tempShip = (Transform)Instantiate(e2Ship1, new Vector3(6, 50, 0), Quaternion.identity);
    }

//---------------------------WAVE-2------------------------//
    public void E2wave2 () {
        // Places seven e2Ship2 clones in two rows: y = 54 at x = -6, -3, 3 and 6, and y = 50 at x
        // = -3, 0 and 3. This puts one ship from each row at x = ±3.
        tempBullet = (Transform)Instantiate(e2Ship2, new Vector3(-6, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e2Ship2, new Vector3(-3, 54, 0), Quaternion.identity);
    	
        tempBullet = (Transform)Instantiate(e2Ship2, new Vector3(-3, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e2Ship2, new Vector3(0, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e2Ship2, new Vector3(3, 50, 0), Quaternion.identity);
    	
        tempBullet = (Transform)Instantiate(e2Ship2, new Vector3(3, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e2Ship2, new Vector3(6, 54, 0), Quaternion.identity);
    }
    
    //---------------------------WAVE-3------------------------//
    public void E2wave3 () {
        // Uses the same four-point layout as E1wave4, with e2Ship3.
        tempBullet = (Transform)Instantiate(e2Ship3, new Vector3(-5, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e2Ship3, new Vector3(-2.5f, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e2Ship3, new Vector3(5, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e2Ship3, new Vector3(2.5f, 50, 0), Quaternion.identity);
    }
    
    //-----------ENEMY 3-----------//
    public void E3wave1 () {
        // Uses the same five-point layout as E1wave1, with e3Ship1.
        tempShip = (Transform)Instantiate(e3Ship1, new Vector3(-6, 50, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e3Ship1, new Vector3(-3, 52, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e3Ship1, new Vector3(0, 50, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e3Ship1, new Vector3(3, 52, 0), Quaternion.identity);
        
        tempShip = (Transform)Instantiate(e3Ship1, new Vector3(6, 50, 0), Quaternion.identity);
    }

//---------------------------WAVE-2------------------------//
    public void E3wave2 () {
        // Places five e3Ship2 clones in a V, with y falling from 52 at the edges through 50 to 48
        // at x = 0.
        tempBullet = (Transform)Instantiate(e3Ship2, new Vector3(-6, 52, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e3Ship2, new Vector3(-3, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e3Ship2, new Vector3(0, 48, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e3Ship2, new Vector3(3, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e3Ship2, new Vector3(6, 52, 0), Quaternion.identity);
    }
    
    //---------------------------WAVE-3------------------------//
    public void E3wave3 () {
        // Uses the layout of E1wave4, but with the outer pair pulled in to x = ±4.
        tempBullet = (Transform)Instantiate(e3Ship3, new Vector3(-4, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e3Ship3, new Vector3(-2.5f, 50, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e3Ship3, new Vector3(4, 54, 0), Quaternion.identity);
        
        tempBullet = (Transform)Instantiate(e3Ship3, new Vector3(2.5f, 50, 0), Quaternion.identity);
    }
    
    /// <summary>
    /// Spawns one power-up at a random integer x in -6..5 and a fixed height of y = 50.
    /// </summary>
    public void powerUpWave1(){
    tempPowerUp = (Transform)Instantiate(powerUp1, new Vector3(Random.Range(-6, 6), 50, 0), Quaternion.identity);
    }
    
    /// <summary>
    /// Works like powerUpWave1, with powerUp2.
    /// </summary>
    public void powerUpWave2(){
    tempPowerUp = (Transform)Instantiate(powerUp2, new Vector3(Random.Range(-6, 6), 50, 0), Quaternion.identity);
    }
    /// <summary>
    /// Works like powerUpWave1, with powerUp3.
    /// </summary>
    public void powerUpWave3(){
    tempPowerUp = (Transform)Instantiate(powerUp3, new Vector3(Random.Range(-6, 6), 50, 0), Quaternion.identity);
    }
    
    /// <summary>
    /// Places the level-end prefab at the world origin; each call adds another copy.
    /// </summary>
    public void loadEnd(){
    tempLevelEnd = (Transform)Instantiate(levelEndPrefab, new Vector3(0, 0, 0), Quaternion.identity);
    
    }
}
