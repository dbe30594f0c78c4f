/*
 * Enables the scroll-snap component, keeps a reference to it, and fills Parentspawn with one copy
 * of the purchase panel prefab for each purchase entry.
 */
using UnityEngine;
public class purchase_script : MonoBehaviour
{
    public Purchase_panel_model[] purchase;
    public Purchase_panel_model amount_change;
    public GameObject purchase_Panel;
    public GameObject scrollSnapRect;
    public GameObject Parentspawn;
    ScrollSnapRect myScrollSnapRect;
    void Start()
    {
        scrollSnapRect.GetComponent<ScrollSnapRect>().enabled = true;
        myScrollSnapRect= scrollSnapRect.GetComponent<ScrollSnapRect>();
        for (int i = 0; i < purchase.Length; i++)
        {
            GameObject panel = Instantiate(purchase_Panel, Vector3.zero, Quaternion.identity);
            // Passing false keeps the prefab's local position, rotation and scale under the new
            // parent, instead of keeping its world placement.
            panel.transform.SetParent(Parentspawn.transform, false);
           
        }
    }
}
