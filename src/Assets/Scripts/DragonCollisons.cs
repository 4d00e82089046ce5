/*
 * Handles the dragon's physics contacts and the shared flags it must react to. Touching a collider
 * tagged Spike sets the shared die flag, removes the Followme object and halts obstacle motion.
 * Entering a Flag trigger ends the level, freezes the body and saves progress in PlayerPrefs.
 * Update turns gravity on once after the game starts, and plays the flap clip whenever another
 * script raises the flap flag.
 */
using UnityEngine;

public class DragonCollisons : MonoBehaviour {

public void OnCollisionEnter(Collision collision) 
{
// diesound only moves from 0 to 1, so KillSound, which moves it on to 2, plays the death clip once
// even if more spikes are touched.
if(collision.gameObject.tag=="Spike"){Global.die=1;
Destroy(GameObject.Find("Followme"));
Global.spikespeed=0;
if(Global.diesound==0)Global.diesound=1;
}
}

/// <summary>
/// Guard so gravity is enabled and TapStart is destroyed only on the first frame after gamestarted
/// becomes 1.
/// </summary>
public int gravityon;

void Update () {
if(Global.gamestarted==1&&gravityon==0){gameObject.rigidbody.useGravity=true;gravityon=1;Destroy(GameObject.Find("TapStart"));}
// Consumes the flap request raised by DragonFlying.OnMouseDown and resets it, so the clip plays
// once per tap.
if(Global.flapsound==1){gameObject.audio.Play();Global.flapsound=0;}
}

/// <summary>
/// Shows in the inspector the progress value chosen for the level just completed.
/// </summary>
public int seeme;

void OnTriggerEnter (Collider thing) {
// Completing a level stops obstacles, sets dragonspeed to 5 and sets finished to 1, which
// DragonFlying reads to stop steering and show the completion message.
if(thing.tag =="Flag"){Destroy(GameObject.Find("Followme"));
Global.spikespeed=0;
Global.dragonspeed=5;
Global.finished=1;
gameObject.rigidbody.useGravity=false;
// Kinematic with collisions off, so no spike can set die after the flag has been reached.
gameObject.rigidbody.isKinematic=true;
gameObject.rigidbody.detectCollisions=false;
// Each VlevelN unlocks level N+1: volcanoworld rises to N+1 and is saved under VolcanosPassed only
// if that is higher than the current progress, so replaying an earlier level never lowers it.
// Example: finishing Vlevel3 with volcanoworld at 7 leaves it at 7.
if(Application.loadedLevelName=="Vlevel1"){seeme=2;if(Global.volcanoworld<2){Global.volcanoworld=2;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel2"){seeme=3;if(Global.volcanoworld<3){Global.volcanoworld=3;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel3"){seeme=4;if(Global.volcanoworld<4){Global.volcanoworld=4;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel4"){seeme=5;if(Global.volcanoworld<5){Global.volcanoworld=5;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel5"){seeme=6;if(Global.volcanoworld<6){Global.volcanoworld=6;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel6"){seeme=7;if(Global.volcanoworld<7){Global.volcanoworld=7;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel7"){seeme=8;if(Global.volcanoworld<8){Global.volcanoworld=8;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel8"){seeme=9;if(Global.volcanoworld<9){Global.volcanoworld=9;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel9"){seeme=10;if(Global.volcanoworld<10){Global.volcanoworld=10;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel10"){seeme=11;if(Global.volcanoworld<11){Global.volcanoworld=11;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel11"){seeme=12;if(Global.volcanoworld<12){Global.volcanoworld=12;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel12"){seeme=13;if(Global.volcanoworld<13){Global.volcanoworld=13;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel13"){seeme=14;if(Global.volcanoworld<14){Global.volcanoworld=14;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel14"){seeme=15;if(Global.volcanoworld<15){Global.volcanoworld=15;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel15"){seeme=16;if(Global.volcanoworld<16){Global.volcanoworld=16;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel16"){seeme=17;if(Global.volcanoworld<17){Global.volcanoworld=17;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel17"){seeme=18;if(Global.volcanoworld<18){Global.volcanoworld=18;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel18"){seeme=19;if(Global.volcanoworld<19){Global.volcanoworld=19;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel19"){seeme=20;if(Global.volcanoworld<20){Global.volcanoworld=20;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel20"){seeme=21;if(Global.volcanoworld<21){Global.volcanoworld=21;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel21"){seeme=22;if(Global.volcanoworld<22){Global.volcanoworld=22;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel22"){seeme=23;if(Global.volcanoworld<23){Global.volcanoworld=23;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel23"){seeme=24;if(Global.volcanoworld<24){Global.volcanoworld=24;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
if(Application.loadedLevelName=="Vlevel24"){seeme=25;if(Global.volcanoworld<25){Global.volcanoworld=25;PlayerPrefs.SetInt("VolcanosPassed",Global.volcanoworld);}}
// The last volcano level records jungle progress instead, setting jungleworld to 1 and saving it
// under JunglesPassed.
if(Application.loadedLevelName=="Vlevel25"){seeme=1;if(Global.jungleworld<1){Global.jungleworld=1;PlayerPrefs.SetInt("JunglesPassed",Global.jungleworld);}}
}
}
}
