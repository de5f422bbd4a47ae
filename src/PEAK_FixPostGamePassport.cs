/*
 * Loads as a BepInEx plugin that attaches a Harmony prefix to
 * CharacterCustomization.OnPlayerDataChange; on every call the prefix logs whether the instance
 * exists and cancels the original method when it is null or destroyed.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

[BepInPlugin("com.solsalix.FixPostGamePassport", "PEAK_FixPostGamePassport", "1.0.2")]
public class PEAK_FixPostGamePassport : BaseUnityPlugin
{
    private const string LOG_PREF = "[FixCustom] ";

    internal static ManualLogSource Log;
    private Harmony _harmony;

    private void Awake()
    {
        Log = Logger;
        _harmony = new Harmony("com.solsalix.FixPostGamePassport");

        // The method is found by name via reflection, so it can be private.
        _harmony.Patch(
            AccessTools.Method(typeof(CharacterCustomization), "OnPlayerDataChange"),
            prefix: new HarmonyMethod(typeof(PEAK_FixPostGamePassport), nameof(OnPlayerDataChange_Patched))
        );

        Log.LogInfo($"{LOG_PREF} loaded and patched private methods.");
    }

    // Skips the original handler when the customization object no longer exists.
    private static bool OnPlayerDataChange_Patched(CharacterCustomization __instance, PersistentPlayerData playerData)
    {
        
        Debug.Log("OnPlayerDataChange_Patched CharacterCustomization __instance is " + ((__instance == null)  ? "NULL" : "Not Null"));
        
        // Unity's bool conversion also treats destroyed objects as missing; returning false makes
        // Harmony skip the original method.
        if (!__instance) return false;

        return true;
    }
}
