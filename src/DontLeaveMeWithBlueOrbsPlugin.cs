/*
 * Keeps newt altars usable after the teleporter starts charging, and tries to spawn the shop
 * portal when one is used after the teleporter has finished charging. Awake installs three hooks:
 * one clears each altar's lock-on-activation flag before charging begins, one unlocks any altar
 * the outside-interactable locker still locks, and one triggers the portal attempt after an altar
 * is used.
 */
using BepInEx;
using RoR2;
using System;
using UnityEngine;
namespace ExamplePlugin
{
  [BepInDependency("com.bepis.r2api")]
    
  [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
  public class DontLeaveMeWithBlueOrbsPlugin : BaseUnityPlugin
  {
    /// <summary>
    /// Yields "SampleAuthor.DontLeaveMeWithBlueOrbs".
    /// </summary>
    public const string PluginGUID = PluginAuthor + "." + PluginName;
    public const string PluginAuthor = "SampleAuthor";
    public const string PluginName = "DontLeaveMeWithBlueOrbs";
    public const string PluginVersion = "0.1.0";
    public static DontLeaveMeWithBlueOrbsPlugin instance;

    void Awake()
    {
      instance = this;

      // Every hook logs, so this must run before any hook is installed.
      Log.Init(Logger);
      On.RoR2.OutsideInteractableLocker.LockPurchasable += (orig, self, interaction) =>
      {
        // The original lock runs first, so the unlock below undoes it.
        orig(self, interaction);
        // ToUpper makes the token match case-insensitive.
        if (interaction.displayNameToken.ToUpper() == "NEWT_STATUE_NAME") {
          if (interaction.setUnavailableOnTeleporterActivated) {
            interaction.setUnavailableOnTeleporterActivated = false;
          }
          Log.LogInfo(PluginGUID + ": Unlocking Newt Altar");
          self.UnlockPurchasable(interaction);
        }
      };

      // Runs once per PurchaseInteraction, and each call scans every tracked instance.
      On.RoR2.PurchaseInteraction.OnTeleporterBeginCharging += (orig, self) =>
      {
        var interactables = InstanceTracker.GetInstancesList<PurchaseInteraction>();
        foreach (PurchaseInteraction i in interactables) {
          if (i.displayNameToken.ToUpper() == "NEWT_STATUE_NAME" && i.setUnavailableOnTeleporterActivated) {
            i.setUnavailableOnTeleporterActivated = false;
            Log.LogInfo(PluginGUID + ": Preventing interactable being locked for " + i.GetDisplayName());
          }
        }
        // Flags are cleared before orig, so the original handler already sees false.
        orig(self);
      };

      On.RoR2.PurchaseInteraction.OnInteractionBegin += (orig, self, interactor) =>
      {
        orig(self, interactor);
        // Fires only once charging is complete and the teleporter still wants a shop portal.
        if (self.displayNameToken.ToUpper() == "NEWT_STATUE_NAME" && TeleporterInteraction.instance.activationState == TeleporterInteraction.ActivationState.Charged && TeleporterInteraction.instance.shouldAttemptToSpawnShopPortal) {
          Log.LogInfo(PluginGUID + ": Spawning Blue Portal as teleport event was completed");
          TeleporterInteraction.instance.AttemptToSpawnShopPortal();
        }
      };
    }
  }
}
