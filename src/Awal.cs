using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu controller: a button passes a scene build index, a transition animation plays, and the
/// scene loads after a fixed wait.
/// </summary>
public class Awal : MonoBehaviour
{
    //Memuat Animator
    public Animator play;
    //Memuat Tipikal Data
    private int cache, cacheMenu;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //Perintah Tombol Menu
    public void toMenu(int lvlmenu)
    {
        // Kept in a field because the coroutine reads the index only after the wait, once this
        // call has returned.
        cacheMenu = lvlmenu;
        //Perintah Menekan
        play.Play("PopupLevel 0");
        //Panggil Rutin 
        StartCoroutine(_menu());
    }
    //Rutin Perintah
    IEnumerator _menu()
    {
        //Waktu Dinanti
        yield return new WaitForSeconds(1.8f);
        //Panggil Fungsi Terkait
        toLvl(cacheMenu);
        //Perpindahan Scene
        SceneManager.LoadScene(cacheMenu);
    }

    //Fungsi Untuk Perpindahan Scene
    public void toLvl(int level)
    {
        //Menyimpan Level Ke Memori
        cache = level;
        //Perintah Menekan
        play.Play("Menu 0");
        //Panggil Rutin
        StartCoroutine(lvl());
    }
    //Fungsi Rutin 
    IEnumerator lvl()
    {
        //Waktu Dinanti
        yield return new WaitForSeconds(1f); //Tunggu Cuma Sekian Detik
        //Panggil Fungsi Terkait
        toLvl(cache); //JANGAN DIGANGU GUGAT!
        //Perpindahan Scene
        SceneManager.LoadScene(cache);
    }

}
