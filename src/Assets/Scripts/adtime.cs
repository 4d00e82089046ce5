/*
 * Spawns the fullad prefab after 30 seconds, then every 180 seconds.
 */
using UnityEngine;

public class adtime : MonoBehaviour {
void Start () {
InvokeRepeating("ShowAd", 30.0f, 180.0f);
}

void ShowAd()
{
Instantiate(Resources.Load("Sprites/fullad",typeof(GameObject)));
}
}
