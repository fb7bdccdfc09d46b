using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    //Memuat Active Class yang Dibutuhkan
    public Animator Pistol;
    public GameObject[] partPistol;
    //Memuat Tipikal Data
    public bool terKokang, _reload;
    public int fire;
    private int ketik;

    // Start is called before the first frame update
    void Start()
    {
        terKokang = false;
        _reload = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //Fungsi Membuat Ads Muncul
    public void nongolAds()
    {
        ketik++;
        // Counts presses so the advert shows on every second call (presses 2, 4, 6…), then the
        // count starts again.
        if(ketik == 2)
        {
            // Looked up by name on each show, so the scene needs an object named AdsManager with a
            // UnityAds component.
            GameObject.Find("AdsManager").GetComponent<UnityAds>().showAds();
            ketik = 0;
        }
    }

    //Perintah Ketika Menekan Tombol Kokang
    public void kokang()
    {
        terKokang = true;
        fire = 15;
        Pistol.Play("Kokang");
        // Element 0 is the cock button and element 1 the fire button; cocking stays disabled until
        // reload enables it again.
        partPistol[0].GetComponent<Button>().interactable = false;
    }
    //Perintah Ketika Menekan Tombol Fire
    public void openFire()
    {
        if (terKokang == true && _reload == true && fire >= 1)
        {
            Pistol.Play("Fire");
            fire -= 1;
            partPistol[1].GetComponent<Button>().interactable = false;
            StartCoroutine(tembak());
            print("Masih isi");
        }
        // Only one branch runs a press, so the fifteenth shot fires and the next press plays empty.
        else if (_reload == true && fire == 0)
        {
            Pistol.Play("Kosong");
            terKokang = false;
            print("Kokang Dulu");
            
        }
        else if (_reload == true && terKokang == false)
        {
            Pistol.Play("Kosong");
            print("Sudah Kosong");
        }
    }

    IEnumerator tembak()
    {
        // The fire button stays disabled for 0.18 s, so shots come at most about five per second.
        yield return new WaitForSeconds(0.18f);
        partPistol[1].GetComponent<Button>().interactable = true;
    }

    //Perintah Ketika Menekan Tombol Reload
    public void reload()
    {
        Pistol.Play("Reload");
        fire = 15;
        _reload = true;
        partPistol[0].GetComponent<Button>().interactable = true;
    }
}
