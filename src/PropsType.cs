/// <summary>
/// Pickup kinds; Scenes makes one prop asset for each, and only Gold's model spins.
/// </summary>
public enum PropsType {
	Gold,
	N2O,
	Invincible,
	Magnet
}
