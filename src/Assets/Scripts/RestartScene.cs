/*
 * Reloads the current scene on click and counts toward the shared ad counter, spawning the ad
 * prefab when the count reaches seven.
 */
using UnityEngine;

public class RestartScene : MonoBehaviour {

void Awake () {
if(Global.adcounter<=7)Global.adcounter++;
}

void OnMouseDown () {
Application.LoadLevel(Application.loadedLevel);
}
void Update () {

if(Global.adcounter==7)
{
Instantiate(Resources.Load("Sprites/Fullad",typeof(GameObject)));
Global.adcounter=0;
}
}
}
