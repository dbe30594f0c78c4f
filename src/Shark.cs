/*
 * Shark body that enables its mouth collider when the piranha enters its trigger and restores the
 * normal face when it leaves. It swaps to damaged sprites as SharkMidBody reports hits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Shark : MonoBehaviour {

    public Sprite[] midBody;
    public Sprite[] face;
    public Sprite[] tail;
    public Sprite[] fin;
    public SpriteRenderer midBodySkin;
    public SpriteRenderer faceSkin;
    public SpriteRenderer tailSkin;
    public SpriteRenderer finSkin;
    public int healthDecrement = 10;
    public BoxCollider2D mouthEnable;
    string name;
    public Transform gamePointerContainer;
    public float sharkSpeed;
    // Use this for initialization
    void Start () {
        name = gameObject.name;
        // Strips the instantiation suffix so the name matches the pool key that shark_movement
        // recycles under.
        gameObject.name = name = name.Replace("(Clone)", string.Empty);
        mouthEnable.enabled = false;
        // Detaching moves the container to the scene root so it stops following the shark.
        gamePointerContainer.SetParent(null);
    }
	
	// Update is called once per frame
	void Update () {

	}

    private void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "PIRANHA":
                mouthEnable.enabled = true;
                break;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "PIRANHA":
                faceSkin.sprite = face[0];
                break;
        }
    }
     

    public void DecrementHealth()
    {
        healthDecrement -= 1;
        // Starting from 10, the first hit reaches 9 and shows stage 0, and 8 and 7 change nothing.
        // At 6 the shark shows stage 1 and at 5 stage 2; lower values keep stage 2. Each sprite
        // array needs three entries.
        switch (healthDecrement)
        {
            case 5:
                midBodySkin.sprite = midBody[2];
                faceSkin.sprite = face[2];
                tailSkin.sprite = tail[2];
                finSkin.sprite = fin[2];
                break;
            case 6:
                midBodySkin.sprite = midBody[1];
                faceSkin.sprite = face[1];
                tailSkin.sprite = tail[1];
                finSkin.sprite = fin[1];
                break;
            case 9:
                midBodySkin.sprite = midBody[0];
                faceSkin.sprite = face[0];
                tailSkin.sprite = tail[0];
                finSkin.sprite = fin[0];
                break;
        }
    }
}
