// A stand-in for the plugin's host: Unity, BepInEx, the game and its On.RoR2 hooks.
using System.Reflection;
using L = RoR2.OutsideInteractableLocker;
using P = RoR2.PurchaseInteraction;
using T = RoR2.TeleporterInteraction;

namespace UnityEngine
{
  /// <summary>
  /// In this stub, the base constructor calls Awake by reflection; Unity instead calls Awake itself
  /// on the components it creates.
  /// </summary>
  public class MonoBehaviour { public MonoBehaviour() => GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null); }
}
namespace BepInEx
{
  public class BepInPlugin(string guid, string name, string version) : Attribute;
  public class BepInDependency(string guid) : Attribute;
  public class BaseUnityPlugin : UnityEngine.MonoBehaviour { protected Logging.ManualLogSource Logger = new(); }
}
namespace BepInEx.Logging
{
  public class ManualLogSource { public void LogInfo(object data) => Console.WriteLine(data); }
}
namespace RoR2
{
  public class PurchaseInteraction(string displayNameToken) : UnityEngine.MonoBehaviour
  {
    public string displayNameToken = displayNameToken;
    public bool setUnavailableOnTeleporterActivated = true, available = true;
    void Awake() => InstanceTracker.GetInstancesList<PurchaseInteraction>().Add(this);
    public string GetDisplayName() => displayNameToken;
    /// <summary>
    /// The original passed here does nothing, unlike the game's own method, which carries out the
    /// purchase.
    /// </summary>
    public void OnInteractionBegin(object activator) => On.RoR2.PurchaseInteraction.OnInteractionBegin((s, a) => { }, this, activator);
    public static void OnTeleporterBeginCharging(TeleporterInteraction teleporter) => On.RoR2.PurchaseInteraction.OnTeleporterBeginCharging(t =>
      InstanceTracker.GetInstancesList<PurchaseInteraction>().ForEach(i => i.available &= !i.setUnavailableOnTeleporterActivated), teleporter);
  }
  public static class InstanceTracker
  {
    public static List<T> GetInstancesList<T>() => Instances<T>.list;
    static class Instances<T> { public static readonly List<T> list = []; }
  }
  public class OutsideInteractableLocker
  {
    public void LockPurchasable(PurchaseInteraction interaction) => On.RoR2.OutsideInteractableLocker.LockPurchasable((s, i) => i.available = false, this, interaction);
    public void UnlockPurchasable(PurchaseInteraction interaction) => interaction.available = true;
  }
  public class TeleporterInteraction
  {
    public enum ActivationState { Idle, Charged }
    public static TeleporterInteraction instance;
    public TeleporterInteraction() => instance = this;
    public ActivationState activationState;
    public bool shouldAttemptToSpawnShopPortal;
    public int shopPortalsSpawned;
    public void AttemptToSpawnShopPortal() => shopPortalsSpawned++;
  }
}
namespace On.RoR2
{
  public static class OutsideInteractableLocker { public static Action<Action<L, P>, L, P> LockPurchasable; }
  public static class PurchaseInteraction
  {
    public static Action<Action<T>, T> OnTeleporterBeginCharging;
    public static Action<Action<P, object>, P, object> OnInteractionBegin;
  }
}
