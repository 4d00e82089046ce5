using UnityEngine;

public class adtime : MonoBehaviour {
void Start () {
InvokeRepeating("YourFunctionName", 30.0f, 180.0f);
}

void YourFunctionName()
{
Instantiate(Resources.Load("Sprites/fullad",typeof(GameObject)));
}
}
