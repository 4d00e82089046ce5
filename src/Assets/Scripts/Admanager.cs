/*
 * Counts scene starts in the shared ad counter and spawns the Sprites/Fullad prefab when it
 * reaches two.
 */
using UnityEngine;

public class Admanager : MonoBehaviour {
public int showme;
void Start () {
if(Global.adcounter<=2)Global.adcounter++;
}


void Update () {
showme = Global.adcounter;

if(Global.adcounter==2)
{
Instantiate(Resources.Load("Sprites/Fullad",typeof(GameObject)));
Global.adcounter=0;
}
}
}
