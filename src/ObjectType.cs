/// <summary>
/// Three kinds of object: road pieces, cars and props.
/// </summary>
public enum ObjectType {
	Road,
	Car,
	Props
}
