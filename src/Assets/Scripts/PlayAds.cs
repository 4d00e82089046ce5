/*
 * Survives scene loads and spawns the fullad prefab after 24 seconds, then every 50 seconds.
 */
using UnityEngine;

public class PlayAds : MonoBehaviour {
// Use this for initialization
void Start () {
DontDestroyOnLoad(transform.gameObject);
InvokeRepeating("ShowAd", 24.0f, 50.0f);
}
void ShowAd()
{
Instantiate(Resources.Load("Sprites/fullad",typeof(GameObject)));
}
}
