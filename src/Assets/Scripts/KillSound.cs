/*
 * Plays this object's audio once when death is flagged, advancing diesound to 2.
 */
using UnityEngine;

public class KillSound : MonoBehaviour {
void Update () {
if(Global.diesound==1){audio.Play();Global.diesound=2;}
}
}
