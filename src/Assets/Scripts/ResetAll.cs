/*
 * Resets the shared game state at scene start, so flags and score from a previous run do not carry
 * over, then picks the obstacle speed for the loaded scene. Scenes not listed keep the default
 * spikespeed of 1.2.
 */
using UnityEngine;

public class ResetAll : MonoBehaviour {

void Start () {
// Clearing die, finished and gamestarted returns DragonFlying and DragonCollisons to waiting for
// the first tap.
Global.die=0;
Global.flapsound=0;
Global.diesound=0;
Global.finished=0;
Global.gamestarted=0;
Global.spikespeed=1.2f;
Global.dragonspeed = 0.25f;
Global.pipescore =0;

// ClassicMode uses 7, faster than any volcano level. Volcano speeds rise from 2.5 at Vlevel1 to 6
// at Vlevel25; for example, Vlevel8 through Vlevel10 all use 4.5.
if(Application.loadedLevelName=="ClassicMode")Global.spikespeed = 7;
if(Application.loadedLevelName=="Vlevel1")Global.spikespeed = 2.5f;
if(Application.loadedLevelName=="Vlevel2")Global.spikespeed = 2.5f;
if(Application.loadedLevelName=="Vlevel3")Global.spikespeed = 3;
if(Application.loadedLevelName=="Vlevel4")Global.spikespeed = 3;
if(Application.loadedLevelName=="Vlevel5")Global.spikespeed = 3.5f;
if(Application.loadedLevelName=="Vlevel6")Global.spikespeed = 3.5f;
if(Application.loadedLevelName=="Vlevel7")Global.spikespeed = 3.8f;
if(Application.loadedLevelName=="Vlevel8")Global.spikespeed = 4.5f;
if(Application.loadedLevelName=="Vlevel9")Global.spikespeed = 4.5f;
if(Application.loadedLevelName=="Vlevel10")Global.spikespeed = 4.5f;
if(Application.loadedLevelName=="Vlevel11")Global.spikespeed =5;
if(Application.loadedLevelName=="Vlevel12")Global.spikespeed = 5;
if(Application.loadedLevelName=="Vlevel13")Global.spikespeed = 5;
if(Application.loadedLevelName=="Vlevel14")Global.spikespeed = 5;
if(Application.loadedLevelName=="Vlevel15")Global.spikespeed = 5;
if(Application.loadedLevelName=="Vlevel16")Global.spikespeed = 5.5f;
if(Application.loadedLevelName=="Vlevel17")Global.spikespeed = 5.5f;
if(Application.loadedLevelName=="Vlevel18")Global.spikespeed = 5.5f;
if(Application.loadedLevelName=="Vlevel19")Global.spikespeed = 5.6f;
if(Application.loadedLevelName=="Vlevel20")Global.spikespeed = 5.6f;
if(Application.loadedLevelName=="Vlevel21")Global.spikespeed = 5.6f;
if(Application.loadedLevelName=="Vlevel22")Global.spikespeed = 5.7f;
if(Application.loadedLevelName=="Vlevel23")Global.spikespeed = 5.8f;
if(Application.loadedLevelName=="Vlevel24")Global.spikespeed = 5.9f;
if(Application.loadedLevelName=="Vlevel25")Global.spikespeed = 6;
}
}
