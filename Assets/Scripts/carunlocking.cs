/*
 * Drives a car-selection screen. The index i tracks which entry of Carno is shown. Each next or
 * back call steps i, swaps which car object is active, refills the four stat bars held in Carno[4]
 * to Carno[7], and toggles the select, unlock, price and video panels. Unlock progress persists in
 * the PlayerPrefs key "carno", the count of unlocked cars, and "Dollars" holds the balance shown
 * on screen. Lock spends dollars or starts a rewarded video; the ad callbacks then either raise
 * "carno" through unlock or add dollars through unlock1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class carunlocking : MonoBehaviour
{

    /// <summary>
    /// Car display objects by index. Entries 4 to 7 must also carry an Image, because next and back
    /// set their fillAmount as stat bars, and the branches for i of 3 and 4 also toggle them as
    /// cars.
    /// </summary>
    public GameObject[] Carno;

    public GameObject nex;
    public GameObject bac;

    public GameObject unloc;
    public GameObject sel;

    public GameObject pop1;
    public GameObject pop2;
    public GameObject pop3;

    public GameObject connect;
    public GameObject enough;
    public GameObject watchvideo;

    /// <summary>
    /// Passed to Advertisement.Initialize by unlock and unlock1 whenever ads are supported.
    /// </summary>
    public string rewarded_ad = "YOUR_ADS_GAME_ID";

    public Text dollar;
    /// <summary>
    /// Index of the car currently shown. It starts at 0 and, after each next or back, equals the
    /// Carno index of the visible car.
    /// </summary>
    int i;
    // Use this for initialization
    void Start()
    {
        dollar.text = PlayerPrefs.GetInt("Dollars").ToString();

        // Resets the shared selection to car 0 so it matches i.
        GameManager.Instance.carsno = 0;
        i = 0;

        // A zero means the key is unset, so the first car counts as unlocked from the first run.
        // Car index k is selectable once "carno" is at least k+1.
        if (PlayerPrefs.GetInt("carno") == 0)
        {
           
            PlayerPrefs.SetInt("carno", 1);
          
        }

    }
    void Update()
    {
        // Polled every frame so dollars granted by an ad callback or spent in Lock appear without
        // an explicit refresh.
        dollar.text = PlayerPrefs.GetInt("Dollars").ToString();
    }
    public void next()
    {
        
        Debug.Log(i);
        // Branches on the index before the step. For example, with i of 0, Carno[1] replaces
        // Carno[0], the bars become 0.6/0.7/0.6/0.5, car 1 is selectable only if "carno" is at
        // least 2, and then i becomes 1.
        if (i == 0)
        {
            GameManager.Instance.carsno = 1;
            Carno[1].SetActive(true);
            Carno[0].SetActive(false);
          

            Carno[4].GetComponent<Image>().fillAmount = 0.6f;
            Carno[5].GetComponent<Image>().fillAmount = 0.7f;
            Carno[6].GetComponent<Image>().fillAmount = 0.6f;
            Carno[7].GetComponent<Image>().fillAmount = 0.5f;
            bac.SetActive(true);

            if (PlayerPrefs.GetInt("carno") >= 2)
            {
                
                sel.SetActive(true);
              
            }
            else
            {

                pop1.SetActive(true);
                sel.SetActive(false);

                unloc.SetActive(true);
              
            }



        }
        else if (i == 1)
        {

            GameManager.Instance.carsno = 2;
            Carno[2].SetActive(true);
            Carno[1].SetActive(false);
           

            Carno[4].GetComponent<Image>().fillAmount = 0.75f;
            Carno[5].GetComponent<Image>().fillAmount = 0.8f;
            Carno[6].GetComponent<Image>().fillAmount = 0.7f;
            Carno[7].GetComponent<Image>().fillAmount = 0.6f;
            if (PlayerPrefs.GetInt("carno") >= 3)
            {
                sel.SetActive(true);
                watchvideo.SetActive(false);

            }
            else
            {
                watchvideo.SetActive(true);
                pop1.SetActive(false);
                pop2.SetActive(true);

                sel.SetActive(false);

                unloc.SetActive(true);

            }
        }
        else if (i == 2)
        {
            GameManager.Instance.carsno = 3;
            Carno[3].SetActive(true);
            Carno[2].SetActive(false);
            Carno[4].GetComponent<Image>().fillAmount = 0.9f;
            Carno[5].GetComponent<Image>().fillAmount = 1.0f;
            Carno[6].GetComponent<Image>().fillAmount = 0.95f;
            Carno[7].GetComponent<Image>().fillAmount = 0.85f;
            if (PlayerPrefs.GetInt("carno") >= 4)
            { sel.SetActive(true);
                watchvideo.SetActive(false);

            }
            else
            {
                watchvideo.SetActive(true);
                pop2.SetActive(false);
                pop3.SetActive(true);

                sel.SetActive(false);

                unloc.SetActive(true);

            }

            // Car 3 is the last car reached through next, so the forward button is hidden here.
            nex.SetActive(false);
        }
        else if (i == 3)
        {
            Carno[4].SetActive(true);
            Carno[3].SetActive(false);
            nex.SetActive(false);

        }
        else if (i == 4)
        {
            pop1.SetActive(false);
            Carno[5].SetActive(true);
            Carno[4].SetActive(false);
            nex.SetActive(false);

        }

        // Runs after whichever branch matched, so i keeps pointing at the shown car.
        i = i + 1;
    }
    public void back()
    {
        
        // Decrements first and then branches on the new index, the reverse of next. For example,
        // from i of 2, i becomes 1, Carno[1] is shown and Carno[2] is hidden.
        i = i - 1;
        if (i == 0)
        {
            GameManager.Instance.carsno = 0;
            Carno[0].SetActive(true);
            Carno[1].SetActive(false);
            
           
            Carno[4].GetComponent<Image>().fillAmount = 0.5f;
            Carno[5].GetComponent<Image>().fillAmount = 0.6f;
            Carno[6].GetComponent<Image>().fillAmount = 0.6f;
            Carno[7].GetComponent<Image>().fillAmount = 0.4f;
            // Car 0 is the first entry, so the back button is hidden; it is selectable because
            // Start set "carno" to at least 1.
            bac.SetActive(false);
            sel.SetActive(true);
            unloc.SetActive(false);
            pop1.SetActive(false);
            watchvideo.SetActive(false);
        }
        else if (i == 1)
        {
            GameManager.Instance.carsno = 1;
            Carno[1].SetActive(true);
            Carno[2].SetActive(false);
           
            
            Carno[4].GetComponent<Image>().fillAmount = 0.6f;
            Carno[5].GetComponent<Image>().fillAmount = 0.7f;
            Carno[6].GetComponent<Image>().fillAmount = 0.6f;
            Carno[7].GetComponent<Image>().fillAmount = 0.5f;
            if (PlayerPrefs.GetInt("carno") >= 2)
            {
                sel.SetActive(true);
                pop1.SetActive(false);
                pop2.SetActive(false);
                unloc.SetActive(false);
                watchvideo.SetActive(false);

            }
            else
            {
                Debug.Log("ninii");
                pop1.SetActive(true);
                watchvideo.SetActive(false);
                pop2.SetActive(false);
                sel.SetActive(false);

                unloc.SetActive(true);

            }
        }
        else if (i == 2)
        {
            GameManager.Instance.carsno = 2;
            Carno[2].SetActive(true);
            Carno[3].SetActive(false);
         
            Carno[4].GetComponent<Image>().fillAmount = 0.75f;
            Carno[5].GetComponent<Image>().fillAmount = 0.8f;
            Carno[6].GetComponent<Image>().fillAmount = 0.7f;
            Carno[7].GetComponent<Image>().fillAmount = 0.6f;
            if (PlayerPrefs.GetInt("carno") >= 3)
            {
                pop2.SetActive(false);
                pop3.SetActive(false);
                sel.SetActive(true);
                unloc.SetActive(false);
                watchvideo.SetActive(false);

            }
            else
            {
                watchvideo.SetActive(true);
                pop2.SetActive(true);
                pop3.SetActive(false);

                sel.SetActive(false);

                unloc.SetActive(true);

            }
            // Leaving car 3 restores the forward button that next hid there.
            nex.SetActive(true);
        }
        else if (i == 3)
        {
            Carno[3].SetActive(true);
            

            Carno[4].SetActive(false);
            nex.SetActive(true);
        }
        else if (i == 4)
        {
            nex.SetActive(true);
            Carno[4].SetActive(true);

            Carno[5].SetActive(false);

        }


    }
    /// <summary>
    /// Rewarded video whose completion grants dollars rather than a car.
    /// </summary>
    public void adfordollars()
    {
        ads1();

    }
    public void unlock1()
    {
        if (Advertisement.isSupported)
        {
            
            Advertisement.Initialize(rewarded_ad);
        }
        // Adds 200 to the stored balance. It is called from HandleShowResult1 when an ad finishes.
        PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars") + 200);

    }
    /// <summary>
    /// Reached from HandleShowResult when a video finishes. It shows the select button and raises
    /// the unlock count by one, so 1 becomes 2 and car 1 becomes selectable.
    /// </summary>
    public void unlock()
    {
        if (Advertisement.isSupported)
        {
         
            Advertisement.Initialize(rewarded_ad);
        }

        sel.SetActive(true);
        pop1.SetActive(false);


        unloc.SetActive(false);

        PlayerPrefs.SetInt("carno", PlayerPrefs.GetInt("carno") + 1);
        Debug.Log(PlayerPrefs.GetInt("carno"));
    }


    /// <summary>
    /// Loads build-index scene 2; the car index last written to GameManager.Instance.carsno by next
    /// or back stays in place.
    /// </summary>
    public void selet()
    {

        Application.LoadLevel(2);
     
    }

    public void mainsence()
    {
        // Loads build-index scene 0.
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Unlocks the next car in order, chosen by the stored unlock count. At 1 with car 1 displayed
    /// it plays a video, at 2 it costs 1000 dollars, and at 3 it costs 2000. For example, with
    /// "carno" at 2 and 1500 dollars, the balance drops to 500 and the count becomes 3.
    /// </summary>
    public void Lock()
    {
        if (PlayerPrefs.GetInt("carno") == 1 && GameManager.Instance.carsno==1)
        {
            Debug.Log("jbv");
            ads();
          
        }
        else if (PlayerPrefs.GetInt("carno") == 2 && PlayerPrefs.GetInt("Dollars") >= 1000)
        {
            if (PlayerPrefs.GetInt("carno") == 2)
            {
                PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars") - 1000);
                sel.SetActive(true);
                pop2.SetActive(false);
                watchvideo.SetActive(false);


                unloc.SetActive(false);

                PlayerPrefs.SetInt("carno", PlayerPrefs.GetInt("carno") + 1);
            }


        }
        else if (PlayerPrefs.GetInt("carno") == 3 && PlayerPrefs.GetInt("Dollars") >= 2000)
        {
            if (PlayerPrefs.GetInt("carno") == 3)
            {
                PlayerPrefs.SetInt("Dollars", PlayerPrefs.GetInt("Dollars") - 2000);

                sel.SetActive(true);
                unloc.SetActive(false);
                pop3.SetActive(false);
                watchvideo.SetActive(false);

                PlayerPrefs.SetInt("carno", PlayerPrefs.GetInt("carno") + 1);
            }

        }
        else if(GameManager.Instance.carsno==1)
        {
            // Reached when car 1 is shown and no earlier branch matched. The message hides after
            // 1.5 seconds through the connection method named in Invoke.
            connect.SetActive(true);
            Invoke("connection",1.5f);
        }
        else
        {
            // Otherwise the funds panel stays up for 1.5 seconds until notmoney hides it.
            enough.SetActive(true);
            Invoke("notmoney", 1.5f);
        }
    }


    /// <summary>
    /// Plays the "rewardedVideo" placement if it is loaded and routes its result to
    /// HandleShowResult. If nothing is ready, it shows the connection message instead.
    /// </summary>
    public void ads()
    {
     
       if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            connect.SetActive(true);
            Invoke("connection", 1.5f);
        }
    }
    /// <summary>
    /// Only a finished view unlocks a car; skipped or failed views leave progress unchanged.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                unlock();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    /// <summary>
    /// Same flow as ads, but the result goes to HandleShowResult1, which pays dollars instead.
    /// </summary>
    public void ads1()
    {

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult1 };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            connect.SetActive(true);
            Invoke("connection", 1.5f);
        }
    }
    /// <summary>
    /// Only ShowResult.Finished pays out; the other results just log.
    /// </summary>
    void HandleShowResult1(ShowResult result1)
    {
        switch (result1)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                unlock1();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    /// <summary>
    /// Invoke target found by name, so renaming it stops the delayed hide of the connection
    /// message.
    /// </summary>
    public void connection()
    {
        connect.SetActive(false);
    }
    /// <summary>
    /// Invoke target found by name from Lock; it hides the funds panel after the delay.
    /// </summary>
    public void notmoney()
    {
        enough.SetActive(false);
    }
}
