/*
 * Gives a component whose one method asks the advert service for an advert.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
    //Menampilkan Iklan
    public void showAds()
    {
        Advertisement.Show();
    }
}
