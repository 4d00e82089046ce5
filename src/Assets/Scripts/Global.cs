/*
 * Static state shared by the scripts: game flags, obstacle and dragon speeds, score, ad counter
 * and unlocked level progress.
 */
using UnityEngine;

public class Global : MonoBehaviour {
public static int die;
public static int flapsound;
public static int diesound;
public static int finished = 0;
public static int gamestarted=0;
public static int jungleworld;
public static int pipescore;
public static int adcounter;
public static float spikespeed=1.2f;
public static float dragonspeed=0.25f;
public static int volcanoworld=1;
}
