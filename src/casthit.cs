/// <summary>
/// Holds one hit's index, distance and name as a plain value struct.
/// </summary>
internal struct casthit
{
	public int index;
	public float distance;
	public string name;
}
