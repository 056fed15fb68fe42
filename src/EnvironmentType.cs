/// <summary>
/// The two lighting modes that EnvironmentSetting picks between; a static field left unset reads as
/// day.
/// </summary>
public enum EnvironmentType {
	day,
	night
}
