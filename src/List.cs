/*
 * At startup, one pooled block is spawned under Parent_List for each entry in target, and each
 * block is handed its matching TARGET, so the list shows one row per target.
 */
using System.Collections.Generic;
using UnityEngine;

public class List : MonoBehaviour {
    public GameObject Prefab_Block;
    public GameObject Parent_List;
    public TARGET[] target;
    public string[] Target = { "Reach 20  LbS", "REach 35 LBS", "Kill 20 People", "Kill 40 People", "First Jump", "First Litre of Blood consumed", "Have an Army of 21 Piranha", "Clear Area #6" };
	// Use this for initialization
	void Start () {
        for (int i = 0; i < target.Length; i++)
        {
            // Blocks come from PoolManager, not from Instantiate.
            GameObject block = PoolManager.Instance.Spawn2D(Prefab_Block);
            block.transform.localPosition = new Vector3(0f, 0f, 0);
            block.transform.SetParent(Parent_List.transform);
            block.transform.localScale = new Vector3(1, 1, 0);
           // Index i ties each block to the same entry, so an empty target array spawns nothing.
           block.GetComponent<Target_Block>().tARGET = target[i];
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
