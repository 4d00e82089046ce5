/*
 * Moves this object left at spikespeed and upward at a fifth of that once the game starts.
 */
using UnityEngine;

public class Fire : MonoBehaviour {
void Update () {
if(Global.gamestarted==1)
	{
	transform.Translate (-Vector3.right* Global.spikespeed * Time.deltaTime);
	transform.Translate (-Vector3.down* Global.spikespeed * Time.deltaTime/5);
	}
	}
}
