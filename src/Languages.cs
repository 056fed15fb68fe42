/// <summary>
/// Keys into GameLanguage's text arrays; each value's number is its index in both.
/// </summary>
public enum Languages {
	Score,
	store_BuySuccess,
	store_GoldLack,
	game_CarLock
}
