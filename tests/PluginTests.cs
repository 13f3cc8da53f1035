/*
 * Constructs the plugin once, then expects newt altars to stay purchasable through locking and
 * charging while chests lose availability, and an altar to open a shop portal only after charging.
 */
#:package xunit.v3@4.0.3
#:project ../src/DontLeaveMeWithBlueOrbs.csproj
using RoR2;
using Xunit;

public class JobTests
{
  static JobTests() => new ExamplePlugin.DontLeaveMeWithBlueOrbsPlugin();

  /// <summary>
  /// Each test gets a fresh pair, but each pair also joins the static tracked list, so charging in
  /// one test affects pairs created earlier.
  /// </summary>
  PurchaseInteraction altar = new("newt_statue_name"), chest = new("CHEST1_NAME");

  [Fact]
  public void LockerSparesNewtAltars()
  {
    new OutsideInteractableLocker().LockPurchasable(altar);
    new OutsideInteractableLocker().LockPurchasable(chest);
    Assert.True(altar.available && !chest.available);
  }

  [Fact]
  public void ChargingSparesNewtAltars()
  {
    PurchaseInteraction.OnTeleporterBeginCharging(new());
    Assert.True(altar.available && !chest.available);
  }

  [Fact]
  public void PortalOpensOnceCharged()
  {
    var teleporter = new TeleporterInteraction { shouldAttemptToSpawnShopPortal = true };
    altar.OnInteractionBegin(null);
    Assert.Equal(0, teleporter.shopPortalsSpawned);
    teleporter.activationState = TeleporterInteraction.ActivationState.Charged;
    altar.OnInteractionBegin(null);
    Assert.Equal(1, teleporter.shopPortalsSpawned);
  }
}
