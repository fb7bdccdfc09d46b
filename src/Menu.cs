/*
 * Marks which of up to 128 menu icons are unlocked, and switches scenes by build index. When the
 * menu object starts, Start reads saved integer flags named M1 through M128 from PlayerPrefs. For
 * each flag equal to 1, it recolors the Image on the matching entry of unlockMainan, where flag Mn
 * maps to element n-1. The flags are only read here and never written, so whatever code stores
 * them must use the same key spelling and the value 1. toLvl does not use that state; it replaces
 * the current scene with the scene at the given build index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// As a MonoBehaviour this runs on the scene object it is attached to, and Unity calls Start once
/// before that object's first Update. The unlock colors are therefore read once per menu load, and
/// flags saved while the menu is open show only after the scene is loaded again.
/// </summary>
public class Menu : MonoBehaviour
{
    /// <summary>
    /// Filled in the Inspector. Element i is tied to saved key M(i+1), so element 0 pairs with M1
    /// and element 127 with M128. An element is only dereferenced when its flag is 1. It must then
    /// exist in the array and carry an Image component, or Start throws and every later check in
    /// the method is skipped. Elements past index 127 are never read.
    /// </summary>
    public GameObject [] unlockMainan;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt with no default returns 0 for a key that was never saved, so on a first run every
        // check fails and all images keep their scene color. Only exactly 1 counts as unlocked: a
        // stored 2 or -1 leaves the image alone. Nothing here turns an already recolored image
        // back either.
        if(PlayerPrefs.GetInt("M1") == 1){
            // The three-argument Color constructor sets alpha to 1, so the unlocked icon becomes
            // fully opaque however transparent its locked color was. The same assignment is
            // repeated for every key below.
            unlockMainan[0].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M2") == 1){
            // Same pattern shifted by one: key M2 drives index 1. Keeping the key number exactly
            // one above the index keeps each saved flag on its own icon; shifting either side
            // would light up a neighbouring icon instead.
            unlockMainan[1].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M3") == 1){
            unlockMainan[2].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M4") == 1){
            unlockMainan[3].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M5") == 1){
            unlockMainan[4].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M6") == 1){
            unlockMainan[5].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M7") == 1){
            unlockMainan[6].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M8") == 1){
            unlockMainan[7].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M9") == 1){
            unlockMainan[8].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M10") == 1){
            // Worked case: if PlayerPrefs holds M10 = 1, this branch sets unlockMainan[9]. If M10
            // is 0 or missing, index 9 keeps its scene color even when M9 and M11 are unlocked,
            // because every check is independent of the others.
            unlockMainan[9].GetComponent<Image>().color = new Color(255,255,255);
        }
        // Reads M10 again and writes the same color to the same index 9, so this and the next
        // block give the same visible result as the first M10 check. Counting these repeats, Start
        // makes 130 GetInt calls in total.
        if(PlayerPrefs.GetInt("M10") == 1){
            unlockMainan[9].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M10") == 1){
            unlockMainan[9].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M11") == 1){
            // Numbering resumes here at M11 for index 10 and then climbs one step per block up to
            // M128.
            unlockMainan[10].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M12") == 1){
            unlockMainan[11].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M13") == 1){
            unlockMainan[12].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M14") == 1){
            unlockMainan[13].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M15") == 1){
            // Order between blocks does not matter: each one reads its own key and writes its own
            // element, so a save holding M15 = 1 and M3 = 1 recolors indices 14 and 2 with the
            // same result in any sequence.
            unlockMainan[14].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M16") == 1){
            unlockMainan[15].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M17") == 1){
            unlockMainan[16].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M18") == 1){
            unlockMainan[17].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M19") == 1){
            unlockMainan[18].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M20") == 1){
            unlockMainan[19].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M21") == 1){
            unlockMainan[20].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M22") == 1){
            unlockMainan[21].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M23") == 1){
            unlockMainan[22].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M24") == 1){
            unlockMainan[23].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M25") == 1){
            unlockMainan[24].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M26") == 1){
            unlockMainan[25].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M27") == 1){
            unlockMainan[26].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M28") == 1){
            unlockMainan[27].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M29") == 1){
            unlockMainan[28].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M30") == 1){
            unlockMainan[29].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M31") == 1){
            unlockMainan[30].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M32") == 1){
            unlockMainan[31].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M33") == 1){
            unlockMainan[32].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M34") == 1){
            unlockMainan[33].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M35") == 1){
            unlockMainan[34].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M36") == 1){
            unlockMainan[35].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M37") == 1){
            unlockMainan[36].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M38") == 1){
            unlockMainan[37].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M39") == 1){
            unlockMainan[38].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M40") == 1){
            unlockMainan[39].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M41") == 1){
            unlockMainan[40].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M42") == 1){
            unlockMainan[41].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M43") == 1){
            unlockMainan[42].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M44") == 1){
            unlockMainan[43].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M45") == 1){
            unlockMainan[44].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M46") == 1){
            unlockMainan[45].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M47") == 1){
            unlockMainan[46].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M48") == 1){
            unlockMainan[47].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M49") == 1){
            unlockMainan[48].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M50") == 1){
            // Midpoint example: in a save where only M50 is 1, just unlockMainan[49] changes color
            // and every other check reads its key and does nothing.
            unlockMainan[49].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M51") == 1){
            unlockMainan[50].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M52") == 1){
            unlockMainan[51].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M53") == 1){
            unlockMainan[52].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M54") == 1){
            unlockMainan[53].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M55") == 1){
            unlockMainan[54].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M56") == 1){
            unlockMainan[55].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M57") == 1){
            unlockMainan[56].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M58") == 1){
            unlockMainan[57].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M59") == 1){
            unlockMainan[58].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M60") == 1){
            unlockMainan[59].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M61") == 1){
            unlockMainan[60].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M62") == 1){
            unlockMainan[61].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M63") == 1){
            unlockMainan[62].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M64") == 1){
            // All of Start runs inside a single call before the object's first Update, so every
            // unlocked icon already has its new color when the menu is first shown, with no
            // gradual reveal.
            unlockMainan[63].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M65") == 1){
            unlockMainan[64].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M66") == 1){
            unlockMainan[65].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M67") == 1){
            unlockMainan[66].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M68") == 1){
            unlockMainan[67].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M69") == 1){
            unlockMainan[68].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M70") == 1){
            unlockMainan[69].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M71") == 1){
            unlockMainan[70].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M72") == 1){
            unlockMainan[71].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M73") == 1){
            unlockMainan[72].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M74") == 1){
            unlockMainan[73].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M75") == 1){
            unlockMainan[74].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M76") == 1){
            unlockMainan[75].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M77") == 1){
            unlockMainan[76].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M78") == 1){
            unlockMainan[77].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M79") == 1){
            unlockMainan[78].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M80") == 1){
            unlockMainan[79].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M81") == 1){
            unlockMainan[80].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M82") == 1){
            unlockMainan[81].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M83") == 1){
            unlockMainan[82].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M84") == 1){
            unlockMainan[83].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M85") == 1){
            unlockMainan[84].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M86") == 1){
            unlockMainan[85].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M87") == 1){
            unlockMainan[86].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M88") == 1){
            unlockMainan[87].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M89") == 1){
            unlockMainan[88].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M90") == 1){
            unlockMainan[89].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M91") == 1){
            unlockMainan[90].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M92") == 1){
            unlockMainan[91].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M93") == 1){
            unlockMainan[92].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M94") == 1){
            unlockMainan[93].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M95") == 1){
            unlockMainan[94].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M96") == 1){
            unlockMainan[95].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M97") == 1){
            unlockMainan[96].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M98") == 1){
            unlockMainan[97].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M99") == 1){
            unlockMainan[98].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M100") == 1){
            // From M100 on, the key names have three digits. PlayerPrefs matches whole key
            // strings, so M100 is unrelated to M10 or M1 and needs its own saved value.
            unlockMainan[99].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M101") == 1){
            // The array must be long enough for every flag that is set. With a 100-element array
            // the menu works until M101 is saved as 1. After that, unlockMainan[100] throws
            // IndexOutOfRangeException here and Start stops at this block.
            unlockMainan[100].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M102") == 1){
            unlockMainan[101].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M103") == 1){
            unlockMainan[102].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M104") == 1){
            unlockMainan[103].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M105") == 1){
            unlockMainan[104].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M106") == 1){
            unlockMainan[105].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M107") == 1){
            unlockMainan[106].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M108") == 1){
            unlockMainan[107].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M109") == 1){
            unlockMainan[108].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M110") == 1){
            unlockMainan[109].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M111") == 1){
            unlockMainan[110].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M112") == 1){
            unlockMainan[111].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M113") == 1){
            unlockMainan[112].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M114") == 1){
            unlockMainan[113].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M115") == 1){
            unlockMainan[114].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M116") == 1){
            unlockMainan[115].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M117") == 1){
            unlockMainan[116].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M118") == 1){
            unlockMainan[117].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M119") == 1){
            unlockMainan[118].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M120") == 1){
            unlockMainan[119].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M121") == 1){
            unlockMainan[120].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M122") == 1){
            unlockMainan[121].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M123") == 1){
            unlockMainan[122].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M124") == 1){
            unlockMainan[123].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M125") == 1){
            unlockMainan[124].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M126") == 1){
            unlockMainan[125].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M127") == 1){
            unlockMainan[126].GetComponent<Image>().color = new Color(255,255,255);
        }
        if(PlayerPrefs.GetInt("M128") == 1){
            // Last check: M128 maps to index 127, the highest index Start touches. An icon added
            // beyond it needs both another array element and another key check here before its
            // saved flag has any effect.
            unlockMainan[127].GetComponent<Image>().color = new Color(255,255,255);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Loads the scene whose build index is lvl in the Build Settings list, in the default single
    /// mode, so the loaded scenes, this menu included, are unloaded. The argument is a build index,
    /// not an icon number from Start: 0 is the first scene listed in the build. Because the method
    /// is public and takes one int, Unity UI events can call it with that int as their argument.
    /// </summary>
    public void toLvl(int lvl){
        // The switch completes during the next frame rather than during this call, so code that
        // runs after it in the same frame still sees the menu scene and its objects.
        SceneManager.LoadScene(lvl);
    }
}
