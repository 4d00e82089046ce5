/*
 * Loads saved volcano progress into the shared state on awake, and keeps the default when nothing
 * has been saved.
 */
using UnityEngine;

public class VolcPrefCheck : MonoBehaviour {

void Awake () {
VolcPass = PlayerPrefs.GetInt("VolcanosPassed");
if(VolcPass!=0)Global.volcanoworld=VolcPass;
if(VolcPass==0)VolcPass=1;
}
	public int VolcPass=1;

void Update () {

}
}
