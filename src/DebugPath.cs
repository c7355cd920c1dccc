//THE DEBUG, FOR SEE THE PATH
using UnityEngine;

public class DebugPath : MonoBehaviour {
	public int childCount; //WHAT'S THE NUMBER OF CHILD INSIDE PATH
	public GameObject[] child; // THE SIZE OF OF ARRAY / NUMBER

	// Use this for initialization
	void Start () {
		// The children are cached once in Start, so children added later are not drawn.
		childCount = transform.childCount; // GET THE NUMER OF CHILD
		child = new GameObject[childCount];
		for(int i = 0 ; i < childCount ; i++){
			child[i] = transform.GetChild(i).gameObject;
			}
	}

	//FOR VISUALISE THE PATH
	void  OnDrawGizmos (){
		// childCount minus one segments link each child to the next; with zero or one child
		// nothing is drawn.
		for(int i = 0 ; i < childCount-1 ; i++){
				Gizmos.DrawLine( child[i].transform.position , child[i+1].transform.position);
		}
	}
}
