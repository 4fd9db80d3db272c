/// <summary>
/// Gun offset of a tank, cast from the table value TankItem.mGunOffset; the sign picks the side, so
/// negating it mirrors the gun.
/// </summary>
public enum AttackGun
{
}
