/*
 * Dresses the piranha from the upgrade choices stored in GameManager, then spawns SEEDS seeds.
 * Body and mouth take sprites indexed by SCALES and JAWS. The tail, three fins and two tentacles
 * all swap prefabs by the single FINS index, and the spine by SPINES. SpwanGameObject applies one
 * part choice later, and both paths swap prefabs through ReplaceGameObject.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Piranha_Ui_Handel : MonoBehaviour
{

    public GameObject Body;
    public GameObject Mouth;
    public GameObject Tail;
    public GameObject tentacle_0;
    public GameObject tentacle_1;
    public GameObject lower_fin;
    public GameObject middle_fin;
    public GameObject upper_fin;
    public GameObject spine;

    public Sprite[] Prefab_Body;
    public Sprite[] Prefab_Mouth;

    public GameObject[] Prefab_Tail;
    public GameObject[] Prefab_tentacle_0;
    public GameObject[] Prefab_tentacle_1;
    public GameObject[] Prefab_lower_fin;
    public GameObject[] Prefab_middle_fin;
    public GameObject[] Prefab_upper_fin;

    public GameObject[] Prefab_spin;

    public GameObject follow_piranha_obj;

    public SeedSpawn seedSpawn;

    // Use this for initialization
    void Start()
    {
        LoadGameObject();
        seedSpawn.SpwanObjectNumber(GameManager.Instance.SEEDS);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LoadGameObject()
    {
        // These two lookups sit outside any try, so an out-of-range SCALES or JAWS throws and
        // stops Start before the seeds spawn.
        Body.GetComponent<SpriteRenderer>().sprite = Prefab_Body[GameManager.Instance.SCALES];
        Mouth.GetComponent<SpriteRenderer>().sprite = Prefab_Mouth[GameManager.Instance.JAWS];
        // Each part has its own try. If FINS is past the end of one array, for example
        // Prefab_Tail, only that part keeps its old child and the rest still update.
        try
        {
            ReplaceGameObject(lower_fin, Prefab_lower_fin[GameManager.Instance.FINS]);
        } catch (System.Exception e)
        {
            Debug.Log("Exception lower_fin GameManager.Instance.FINS");
        }

        try
        {
            ReplaceGameObject(middle_fin, Prefab_middle_fin[GameManager.Instance.FINS]);
        }
        catch (System.Exception e)
        {
            Debug.Log("Exception middle_fin GameManager.Instance.FINS");
        }
        try
        {  
            ReplaceGameObject(Tail, Prefab_Tail[GameManager.Instance.FINS]);
        } catch (System.Exception e)
        {
            Debug.Log("Exception Tail GameManager.Instance.FINS" + GameManager.Instance.FINS);
        }
        try
        {
            ReplaceGameObject(upper_fin, Prefab_upper_fin[GameManager.Instance.FINS]);
        } catch (System.Exception e)
        {
            Debug.Log("Exception upper_fin GameManager.Instance.FINS" + GameManager.Instance.FINS);
        }
        try
        {
            ReplaceGameObject(tentacle_0, Prefab_tentacle_0[GameManager.Instance.FINS]);
        } catch (System.Exception e)
        {
            Debug.Log("Exception tentacle_0 GameManager.Instance.FINS" + GameManager.Instance.FINS);
        }
        try
        {
            ReplaceGameObject(tentacle_1, Prefab_tentacle_1[GameManager.Instance.FINS]);
        } catch (System.Exception e)
        {
            Debug.Log("Exception tentacle_1 GameManager.Instance.FINS" + GameManager.Instance.FINS);
        }
        try
        {
            ReplaceGameObject(spine, Prefab_spin[GameManager.Instance.SPINES]);
        } catch (System.Exception e)
        {
            Debug.Log("Exception spine GameManager.Instance.SPINES" + GameManager.Instance.SPINES);
        }

    }

    public void Go_Out_Piranha()
    {
        Application.LoadLevel("E_LevelManager");
    }

    /// <summary>
    /// Unlike LoadGameObject, this method catches no exception. A bad pos in the FINS case stops at
    /// the first failing array and leaves the parts after it unchanged.
    /// </summary>
    public void SpwanGameObject(BODY_PART_TYPE boDY_PART_TYPE, int pos)
    {
        switch (boDY_PART_TYPE)
        {
            case BODY_PART_TYPE.SCALES:
                Body.GetComponent<SpriteRenderer>().sprite = Prefab_Body[pos];
                break;

            case BODY_PART_TYPE.JAWS:
                Mouth.GetComponent<SpriteRenderer>().sprite = Prefab_Mouth[pos];
                break;

            case BODY_PART_TYPE.FINS:
                ReplaceGameObject(lower_fin, Prefab_lower_fin[pos]);
                ReplaceGameObject(middle_fin, Prefab_middle_fin[pos]);
                ReplaceGameObject(Tail, Prefab_Tail[pos]);
                ReplaceGameObject(upper_fin, Prefab_upper_fin[pos]);
                ReplaceGameObject(tentacle_0, Prefab_tentacle_0[pos]);
                ReplaceGameObject(tentacle_1, Prefab_tentacle_1[pos]);
                break;

            case BODY_PART_TYPE.SPINES:
                ReplaceGameObject(spine, Prefab_spin[pos]);
                break;
        }
    }

    public void ReplaceGameObject(GameObject ParentFromReplace, GameObject ChildToReplace)
    {
        // Each part holder must already have a child, because GetChild(0) throws on an empty
        // parent; the first child is the one replaced.
        GameObject child = ParentFromReplace.transform.GetChild(0).gameObject;
        // DestroyImmediate removes the old child at once. A deferred Destroy would leave it as
        // child 0 until the frame ends, so a second replacement in the same frame would target it
        // again.
        DestroyImmediate(child);
        // The new child is created at the world origin, then parented and reset to local zero so
        // it sits exactly on the holder; its local z scale is set to 0.
        child = Instantiate(ChildToReplace, new Vector3(0, 0, 0), Quaternion.identity);
        child.transform.SetParent(ParentFromReplace.transform);
        child.transform.localPosition = new Vector3(0, 0, 0);
        child.transform.localScale = new Vector3(1, 1, 0);

    }
}
