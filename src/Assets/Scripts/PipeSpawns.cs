/*
 * Spawns one of four pipe prefabs at random on a repeating timer started from Main.
 */
using UnityEngine;

public class PipeSpawns : MonoBehaviour {
public int stopper;

void SpawnPipe () {
int pipegen; 
// The integer Random.Range excludes its upper bound, so pipegen is 1 to 4; setting it to 8
// afterwards stops the later checks from matching.
pipegen=Random.Range(1,5);
if(pipegen==1){Instantiate(Resources.Load("Sprites/Pipes/Pipe1",typeof(GameObject))); pipegen=8;}
if(pipegen==2){Instantiate(Resources.Load("Sprites/Pipes/Pipe2",typeof(GameObject))); pipegen=8;}
if(pipegen==3){Instantiate(Resources.Load("Sprites/Pipes/Pipe3",typeof(GameObject))); pipegen=8;}
if(pipegen==4){Instantiate(Resources.Load("Sprites/Pipes/Pipe4",typeof(GameObject))); pipegen=8;}
}
void Main () {

// First spawn comes after 0.1 seconds, then every 1.5 seconds.
InvokeRepeating("SpawnPipe", 0.1f, 1.5f);}
}
