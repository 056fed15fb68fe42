/// <summary>
/// The phases of a race; GameDate.Init sets WaitStart, and cars move only during Gaming.
/// </summary>
public enum GameStatus {
	WaitStart,
	Countdown,
	Gaming,
	GameOver
}
