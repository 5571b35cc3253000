public partial class LevelList {
	/// <summary>
	/// Takes no arguments and runs no steps of its own.
	/// </summary>
	public LevelList() {
	}
}
