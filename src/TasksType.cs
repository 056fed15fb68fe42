/// <summary>
/// Three measures a task can count: distance, score and gold.
/// </summary>
public enum TasksType {
	Distance,
	Score,
	Gold
}
