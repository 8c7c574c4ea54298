// Plays the part of the Unity engine, which can't be had here: loads a level, starts the scene's
// scripts and then calls the methods of Ads named on the command line, as the game's buttons would.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Usage: [LEVEL] [METHOD[:NUMBER]]...; level 0, the menu scene, when LEVEL is left out.
    /// </summary>
    public static void Main(string[] args)
    {
        int level = 0;
        int first = args.Length > 0 && int.TryParse(args[0], out level) ? 1 : 0;
        Ads ads = LoadLevel(level);
        for (int i = first; i < args.Length; i++)
        {
            string[] call = args[i].Split(':');
            MethodInfo method = typeof(Ads).GetMethod(call[0]);
            object value = method.Invoke(ads, call.Length > 1 ? new object[] { int.Parse(call[1]) } : null);
            if (method.ReturnType != typeof(void))
            {
                Console.WriteLine(call[0] + ": " + value);
            }
        }
    }

    /// <summary>
    /// Leaves the last scene and starts this one's scripts; Ads comes last, so that the scripts it
    /// calls are there before its first ad loads.
    /// </summary>
    public static Ads LoadLevel(int level)
    {
        if (Ads.ads != null)
        {
            UnityEngine.Object.Destroy(Ads.ads);
        }
        Application.loadedLevel = level;
        new GameObject("Loading").AddComponent<Loading>();
        new GameObject("ShowMessage").AddComponent<ShowMessage>();
        if (level == 0)
        {
            new GameObject("StoreFps1").AddComponent<StoreFps1>();
        }
        else
        {
            new GameObject("PlayUI").AddComponent<PlayUI>();
        }
        new GameObject("UnityAds").AddComponent<UnityAds>();
        return new GameObject("Ads").AddComponent<Ads>();
    }
}
