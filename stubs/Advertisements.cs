// Stand-in for the Unity Ads service (UnityEngine.Advertisements): it reaches no network and shows
// nothing; it only counts the adverts asked for and prints a line for each.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        // How many adverts were asked for.
        public static int shown;

        public static void Show()
        {
            shown++;
            Console.WriteLine($"Advert {shown} shown");
        }
    }
}
