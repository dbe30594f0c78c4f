using UnityEngine;

public class Point_changer : MonoBehaviour {

    public Transform TransformPos;
    float posY;
    // Use this for initialization
    void Start () {
        // Raises the object by 1.1 to 2 units once, when it starts.
        TransformPos = this.GetComponent<Transform>().transform;
         posY = Random.RandomRange(1.1f, 2f);
        TransformPos.position = new Vector3(TransformPos.position.x, TransformPos.position.y + posY, 0);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
