/*
 * Spawns enemies from the physics loop while GameMaster.spawn is true. A tick counter runs against
 * SpawnFrequency, and each time it passes, the spawner places one enemy prefab at a random
 * horizontal offset and resets the counter. GameMaster.Wave picks a bracket. In most brackets a
 * 0-99 roll picks the prefab and sets SpawnFrequency, so each spawn also sets the pace of the next
 * one. Spawns in a wave are counted against WaveCap: reaching the cap clears GameMaster.spawn and
 * places a WaveChange object, and nothing more spawns until GameMaster.spawn is true again. With
 * Title set, a wave never ends.
 */
using UnityEngine;
using System;

[System.Serializable]

public class SpawnEnemy : MonoBehaviour {

	//The various Spawnable Objects
	public GameObject EnemyStandard, EnemyQuick, EnemyTrick, EnemyElite, EnemyAce, EnemyMaster, WaveChange;
	/// <summary>
	/// When true, EPW is never counted, so the wave never ends. GameMaster.Wave is also forced to
	/// 161 on every spawn, so spawns always come from the open-ended bracket that starts at wave
	/// 46.
	/// </summary>
	public bool Title;
	/// <summary>
	/// A spawn fires once Count reaches SpawnFrequency - 20, so 100 gives a spawn every 80 physics
	/// ticks, which is 1.6 s at the default 0.02 s fixed step. Most branches below overwrite this
	/// with the pace for the next spawn. Waves 1-3 never assign it, so they keep whatever value it
	/// already held. At the initial 1 the threshold is -19, and a spawn fires on every tick.
	/// </summary>
	public float SpawnFrequency = 1f;
	/// <summary>
	/// Count is physics ticks since the last spawn, and Enemy holds the 0-99 roll. EPW counts
	/// spawns in the current wave. WaveCap is the count that ends a wave and keeps its last
	/// assigned value across waves. hardTime is the pace reduction used from wave 46 on.
	/// </summary>
	private float Count, Enemy, EPW, WaveCap, hardTime;
	
	//Runs every physics tick //Spawns an enemy at a random horizontal offset once the count reaches the spawn frequency
	public virtual void FixedUpdate (){
		// While GameMaster.spawn is false nothing advances, Count included, so after a wave ends
		// the counter stays at the 0 it was reset to.
		if (GameMaster.spawn == true) {
			// This is assigned on every tick of wave 1, and waves 2-19 keep the 10. The later caps
			// are set only on spawn ticks: 15 at wave 20, 20 at wave 30, 25 at wave 42, and a
			// computed value from wave 46 on.
			if (GameMaster.Wave == 1) {WaveCap = 10;
			} //Cap the number of enemies that can spawn in wave one at 10
		
			// Counts fixed ticks, not seconds, so the spawn pace follows the physics step rate.
			Count++;
			// Comparing against SpawnFrequency - 20 makes the real gap 20 ticks shorter than the
			// stored value. A pace of 75 means a spawn every 55 ticks.
			if (Count >= SpawnFrequency-20){

				//Adjust the Difficulty Level, depending on the wave number
				if (!Title){EPW+=1;}
				else{GameMaster.Wave = 161;}
				// The tick that reaches the cap still spawns an enemy below. With a cap of 10, EPW
				// runs 1 to 10, and the tenth spawn both places an enemy and clears
				// GameMaster.spawn, so the wave holds exactly 10 enemies.
				if (EPW >= WaveCap && !Title){
					GameMaster.spawn = false;
					EPW = 0;
					// Placed 30 units lower on z than the spawner, and only while Rotate.health is
					// zero or more. The wave still ends whether or not it is placed.
					if (Rotate.health >= 0){Instantiate (WaveChange, new Vector3(transform.position.x, transform.position.y, transform.position.z-30), WaveChange.transform.rotation);}
				}
				// Waves 1-3 always place a standard enemy. Every placement in this method adds
				// Random.Range(-7.5f, 12.5f) to x only, so enemies appear from 7.5 left to 12.5
				// right of the spawner, at its own y and z.
				if (GameMaster.Wave <= 3 && GameMaster.Wave >= 1){Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
				}
				else if (GameMaster.Wave >= 4 && GameMaster.Wave <= 6){
					// Random.Range with int arguments excludes the upper bound, so the roll is
					// 0-99. The threshold 74 covers 74-99, a 26% chance of a quick enemy;
					// otherwise a standard one is placed.
					Enemy = UnityEngine.Random.Range(0,100);
					if (Enemy >= 74){ Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 100; }
					else{
						Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
						SpawnFrequency = 125; }
				}
				else if (GameMaster.Wave >= 7 && GameMaster.Wave <= 9){
					// The shares here are 89-99 trick (11%), 69-88 quick (20%) and 0-68 standard
					// (69%). Each choice sets its own pace.
					Enemy = UnityEngine.Random.Range(0,100);
					if (Enemy >= 89){
						Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyTrick.transform.rotation);
						SpawnFrequency = 125; }
					else if (Enemy >= 69 && Enemy <= 88){
						Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 95; }
					else{
						Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
						SpawnFrequency = 120; }
				}
				else if (GameMaster.Wave >= 10 && GameMaster.Wave <= 12){
					// In 10-12 only wave 12 divides by 3. Wave 12 therefore places only quick
					// enemies at pace 85, while waves 10 and 11 roll.
					if (GameMaster.Wave % 3 == 0){
						Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 85; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						if (Enemy >= 84){
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyTrick.transform.rotation);
							SpawnFrequency = 110; }
						else if (Enemy >= 64 && Enemy <= 84){
							// A roll of 84 is already taken by the branch above, so this covers
							// 64-83 (20%). Rolls 0-63 fall through to standard.
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 95; }
						else{
							Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 110; }
					}
				}
				else if (GameMaster.Wave >= 13 && GameMaster.Wave <= 16){
					// Only wave 16 passes this test, and it places quick enemies only. Waves 13-15
					// roll 6% elite, 13% trick, 26% quick and 55% standard.
					if (GameMaster.Wave % 4 == 0){
						Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 75; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						if (Enemy >= 94){
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 100; }
						else if (Enemy >= 81 && Enemy <= 93){
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 95; }
						else if (Enemy >= 55 && Enemy <= 80){
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 95; }
						else{
							Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 100; }
					}
				}
				else if (GameMaster.Wave >= 17 && GameMaster.Wave <= 20){
					if (GameMaster.Wave % 4 == 0){
						// Wave 20 is the only wave in 17-20 divisible by 4. On its spawns the cap
						// rises to 15, and waves 21-29 keep that value.
						WaveCap = 15;
						Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 75; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						// The shares are 94-99 elite (6%), 89-93 ace (5%), 75-88 trick (14%),
						// 44-74 quick (31%) and 0-43 standard (44%). A roll of 89 goes to the ace
						// check, because it comes first.
						if (Enemy >= 94){
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 95; }
						else if (Enemy >= 89 && Enemy <= 93){ 
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 75; }
						else if (Enemy >= 75 && Enemy <= 89){
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 95; }
						else if (Enemy >= 44 && Enemy <= 74){
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 85; }
						else{
							Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 90; }
					}
				}
				else if (GameMaster.Wave >= 21 && GameMaster.Wave <= 24){
					// Wave 24 places only trick enemies. Waves 21-23 roll like 17-19, but standard
					// shrinks to 0-33 (34%) and quick widens to 34-74 (41%).
					if (GameMaster.Wave % 4 == 0){
						Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 75; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						if (Enemy >= 94){
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 85; }
						else if (Enemy >= 89 && Enemy <= 93){
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 75; }
						else if (Enemy >= 75 && Enemy <= 89){
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 85; }
						else if (Enemy >= 34 && Enemy <= 74){
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 85; }
						else{
							Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 75; }
					}
				}
				else if (GameMaster.Wave >= 25 && GameMaster.Wave <= 27){
					// Within 25-27, Wave % 27 is zero only at wave 27, so that wave is all quick
					// enemies at pace 70.
					if (GameMaster.Wave%27 == 0){
						Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 70; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						// The shares are 91-99 elite (9%), 79-90 ace (12%), 68-78 trick (11%),
						// 10-67 quick (58%) and 0-9 standard (10%). The rare standard roll gives
						// the fastest pace, 50.
						if (Enemy >= 91){
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 85; }
						else if (Enemy >= 79 && Enemy <= 90){
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 75; }
						else if (Enemy >= 68 && Enemy <= 78){
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 80; }
						else if (Enemy >= 10 && Enemy <= 67){
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 80; }
						else{
							Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 50; }
					}
				}
				else if (GameMaster.Wave >= 28 && GameMaster.Wave <= 30){
					// Wave 30 places only standard enemies at pace 40 and raises the cap to 20,
					// which holds until wave 42.
					if (GameMaster.Wave % 30 == 0){
						Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 40; WaveCap = 20; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						// Waves 28-29 have no standard share. The rolls are master 6%, ace 9%,
						// elite 8%, trick 12%, and quick for 0-64 (65%).
						if (Enemy >= 94){
							Instantiate(EnemyMaster, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 85; }
						else if (Enemy >= 85 && Enemy <= 93){
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 70; }
						else if (Enemy >= 77 && Enemy <= 84){
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 80; }
						else if (Enemy >= 65 && Enemy <= 76){
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 80; }
						else{
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 80; }
					}
				}
				else if (GameMaster.Wave >= 31 && GameMaster.Wave <= 36){
					// Wave 36 is the fixed case and places aces only, at pace 55. Waves 31-35 use
					// the same shares as 28-29, with paces 5 to 10 lower.
					if (GameMaster.Wave % 6 == 0){ 
						Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 55; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						if (Enemy >= 94){ 
							Instantiate(EnemyMaster, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 80; }
						else if (Enemy >= 85 && Enemy <= 93){ 
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 65; }
						else if (Enemy >= 77 && Enemy <= 84){ 
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 75; }
						else if (Enemy >= 65 && Enemy <= 76){ 
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 75; }
						else{
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 70; }
					}
				}
				else if (GameMaster.Wave >= 37 && GameMaster.Wave <= 42){
					// Wave 42 places trick enemies at pace 50 and sets the cap to 25, which holds
					// through wave 45.
					if (GameMaster.Wave % 6 == 0){ 
						Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 50; WaveCap = 25; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						// The shares are master 92-99 (8%), ace 82-91 (10%), elite 73-81 (9%),
						// trick 59-72 (14%) and quick 0-58 (59%).
						if (Enemy >= 92){
							Instantiate(EnemyMaster, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 75; }
						else if (Enemy >= 82 && Enemy <= 91){ 
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 60; }
						else if (Enemy >= 73 && Enemy <= 81){
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 70; }
						else if (Enemy >= 59 && Enemy <= 72){ 
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 70; }
						else{
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 65; }
					}
				}
				else if (GameMaster.Wave >= 43 && GameMaster.Wave <= 45){
					// Only wave 45 divides by 5 in this bracket, so it places all aces at pace 50.
					if (GameMaster.Wave % 5 == 0){
						Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 50; }
					else{
						Enemy = UnityEngine.Random.Range(0,100);
						// The shares are master 8%, ace 75-91 (17%), elite 60-74 (15%), trick
						// 49-59 (11%) and quick 0-48 (49%). The open-ended bracket below reuses
						// these shares.
						if (Enemy >= 92){
							Instantiate(EnemyMaster, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							SpawnFrequency = 70; }
						else if (Enemy >= 75 && Enemy <= 91){ 
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 55; }
						else if (Enemy >= 60 && Enemy <= 74){
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 60; }
						else if (Enemy >= 49 && Enemy <= 59){ 
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 60; }
						else{
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							SpawnFrequency = 55; }
					}
				}
				else if (GameMaster.Wave >= 46){
					// This is recomputed on every spawn from wave 46 on. Wave 96 gives 30 + 50/10
					// = 35 spawns per wave.
					WaveCap = 30 + ((GameMaster.Wave - 46) / 10);
					// hardTime grows by 1 every ten waves, so wave 96 gives 5.
					hardTime = ((GameMaster.Wave - 46) / 10);
					// The cap keeps the rolled paces below from dropping more than 10 ticks. Wave
					// 166 gives 12, which is clamped to 10.
					if(hardTime > 10){hardTime = 10;}
					// The fixed-wave checks run in this order, and the first match wins. Wave 198
					// divides by both 18 and 22 and gets trick enemies. None of these fixed cases
					// use hardTime.
					if (GameMaster.Wave % 100 == 0){
						Instantiate(EnemyMaster, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 55; }
					else if (GameMaster.Wave % 18 == 0){
						Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 50; }
					else if (GameMaster.Wave % 22 == 0){ 
						Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 50; }
					else if (GameMaster.Wave % 32 == 0){ 
						Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 45; }
					else if (GameMaster.Wave % 41 == 0) {
						Instantiate(EnemyStandard, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
						SpawnFrequency = 40; }
					else{
						// Any other wave from 46 on rolls with each pace reduced by hardTime. The
						// Title wave of 161 divides by none of 100, 18, 22, 32 or 41, so Title
						// spawns always land here.
						Enemy = UnityEngine.Random.Range(0,100);
						if (Enemy >= 92){
							Instantiate(EnemyMaster, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyElite.transform.rotation);
							// With hardTime at 10, a master spawn sets pace 60, so the next spawn
							// comes 40 ticks later.
							SpawnFrequency = 70 - hardTime; }
						else if (Enemy >= 75 && Enemy <= 91){ 
							Instantiate(EnemyAce, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 55 - hardTime; }
						else if (Enemy >= 60 && Enemy <= 74){ 
							Instantiate(EnemyElite, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 60 - hardTime; }
						else if (Enemy >= 49 && Enemy <= 59){ 
							Instantiate(EnemyTrick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyQuick.transform.rotation);
							SpawnFrequency = 60 - hardTime; }
						else{
							Instantiate(EnemyQuick, new Vector3(transform.position.x+UnityEngine.Random.Range(-7.5f,12.5f), transform.position.y, transform.position.z), EnemyStandard.transform.rotation);
							// The quickest rolled pace is 55 - 10 = 45, which gives a spawn every
							// 25 ticks.
							SpawnFrequency = 55 - hardTime; }
					}
				}
				// This runs only on spawn ticks, so the next spawn waits SpawnFrequency - 20 ticks
				// at the pace the chosen branch just set. If Wave is below 1, no bracket matches
				// and no enemy is placed, but EPW and the counter still update.
				Count = 0; }//reset the count, as an enemy has been spawned
		}
	}
}
