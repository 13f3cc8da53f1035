/*
 * Plays out one stage with the plugin loaded: starts teleporter charging, locks a newt altar, uses
 * it once charged, then prints both items' availability and the number of portals spawned.
 */
#:project ../src/DontLeaveMeWithBlueOrbs.csproj
using RoR2;

new ExamplePlugin.DontLeaveMeWithBlueOrbsPlugin();
var teleporter = new TeleporterInteraction();
PurchaseInteraction chest = new("CHEST1_NAME"), altar = new("NEWT_STATUE_NAME");
PurchaseInteraction.OnTeleporterBeginCharging(teleporter);
new OutsideInteractableLocker().LockPurchasable(altar);
teleporter.activationState = TeleporterInteraction.ActivationState.Charged;
teleporter.shouldAttemptToSpawnShopPortal = true;
altar.OnInteractionBegin(null);
Console.WriteLine($"chest {chest.available}, altar {altar.available}, portals {teleporter.shopPortalsSpawned}");
