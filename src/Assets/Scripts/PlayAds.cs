using UnityEngine;

public class PlayAds : MonoBehaviour {
// Use this for initialization
void Start () {
DontDestroyOnLoad(transform.gameObject);
InvokeRepeating("YourFunctionName", 24.0f, 50.0f);
}
void YourFunctionName()
{
Instantiate(Resources.Load("Sprites/fullad",typeof(GameObject)));
}
}
