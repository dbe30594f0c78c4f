/*
 * Adds 6, 10, 15, 25 or 35 blood money per purchase tier and sets SHOW_ADS to true with each tier.
 * It also shows a failure notice that hides itself after two seconds.
 */
using UnityEngine;

public class In_App_Purchase : MonoBehaviour
{
    public void On_buy1()
    {
        GameManager.Instance.SHOW_ADS = true;
        GameManager.Instance.BLOOD_MONEY += 6;

    }

    public void On_buy2()
    {
        GameManager.Instance.SHOW_ADS = true;
        GameManager.Instance.BLOOD_MONEY += 10;

    }

    public void On_buy3()
    {
        GameManager.Instance.SHOW_ADS = true;
        GameManager.Instance.BLOOD_MONEY += 15;

    }

    public void On_buy4()
    {
        GameManager.Instance.SHOW_ADS = true;
        GameManager.Instance.BLOOD_MONEY += 25;

    }

    public void On_buy5()
    {
        GameManager.Instance.SHOW_ADS = true;
        GameManager.Instance.BLOOD_MONEY += 35;

    }


    public GameObject On_Purchase_Failed;
    public void Purchase_Failed()
    {

        On_Purchase_Failed.SetActive(true);
        // A second call within two seconds queues another Disable, so the notice still hides two
        // seconds after the first call.
        Invoke("Disable", 2);
       
    }
    public void Disable()
    {
        On_Purchase_Failed.SetActive(false);
    }
}
