// Stand-ins for Unity, BepInEx and the game, with only what the plugin calls. The top-level
// statements do the host's part: load the plugin, then change player data as the game does.
using HarmonyLib;
using UnityEngine;

AccessTools.Method(typeof(PEAK_FixPostGamePassport), "Awake").Invoke(new PEAK_FixPostGamePassport(), null);
foreach (var arg in args)
{
    var customization = new CharacterCustomization();
    if (arg == "destroyed") Object.Destroy(customization);
    AccessTools.Method(typeof(CharacterCustomization), "OnPlayerDataChange")
        .Invoke(customization, new object[] { new PersistentPlayerData() });
}

public class PersistentPlayerData { }

public class CharacterCustomization : MonoBehaviour
{
    private void OnPlayerDataChange(PersistentPlayerData playerData) =>
        Debug.Log("CharacterCustomization applied the player data.");
}

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public class Object
    {
        private bool _destroyed;

        public static void Destroy(Object obj) => obj._destroyed = true;

        // As in Unity, a destroyed object is false and equals null.
        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj._destroyed;
        public static bool operator ==(Object a, Object b) => a || b ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    public class MonoBehaviour : Object { }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}

namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected Logging.ManualLogSource Logger { get; } = new Logging.ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => System.Console.WriteLine(data);
    }
}
